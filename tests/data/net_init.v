// a bus declared after an initialised one, each bit driven by an inverter
module inv1(i, o);
  input i;
  output o;
  assign o = ~i;
endmodule

module and2(a, y);
  input [1:0] a;
  output y;
  assign y = a[0] & a[1];
endmodule

module both(a, b, y);
  input a, b;
  output y;
  wire [1:0] n = a & b, m;
  inv1 u0(.i(a), .o(m[0]));
  inv1 u1(.i(b), .o(m[1]));
  and2 u2(.a(m), .y(y));
endmodule
