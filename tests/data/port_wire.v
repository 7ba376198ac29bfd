module buf1(i, o);
  input i;
  output o;
  assign o = i;
endmodule

module pair(a, z);
  input a;
  output z;
  wire z;
  wire m;
  buf1 b0(.i(a), .o(m));
  buf1 b1(.i(m), .o(z));
endmodule
