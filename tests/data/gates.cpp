#include <systemc.h>

SC_MODULE(nand2) {
	sc_in<bool> a, b;
	sc_out<bool> y;
	void run() { y.write(!(a.read() && b.read())); }
	SC_CTOR(nand2) { SC_METHOD(run); sensitive << a << b; }
};

SC_MODULE(inverter) {
	sc_in<bool> x;
	sc_out<bool> z;
	void run() { z.write(!x.read()); }
	SC_CTOR(inverter) { SC_METHOD(run); sensitive << x; }
};

int sc_main(int argc, char* argv[]) {
	sc_signal<bool> s1, s2, s3, s4;
	nand2 n1("n1");
	n1.a(s1);
	n1.b(s2);
	n1.y(s3);
	inverter i1("i1");
	i1.x(s3);
	i1.z(s4);
	nand2 n2("n2");
	n2.a(s4);
	n2.b(s2);
	sc_start(10, SC_NS);
	return 0;
}
