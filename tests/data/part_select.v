// halves of an input bus, by name and by position
module and2(a, y);
  input [1:0] a;
  output y;
  assign y = a[0] & a[1];
endmodule

module halves(v, y, z);
  input [3:0] v;
  output y, z;
  and2 u1(.a(v[3:2]), .y(y));
  and2 u2(v[1:0], z);
endmodule
