module inv2(a, y);
  input [1:0] a;
  output [1:0] y;
  assign y = ~a;
endmodule

module top2(p, q, r);
  input p, q;
  output [1:0] r;
  inv2 u({p, q}, r);
endmodule
