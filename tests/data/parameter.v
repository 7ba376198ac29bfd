module sub (a, y);
  input a;
  output y;
  assign y = a;
endmodule

module top (x, z);
  input x;
  output z;
  sub #(1) u1 (x, z);
endmodule
