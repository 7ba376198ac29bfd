// half adder built from two gates
module xor_gate(a, b, y);
  input a, b;
  output y;
  assign y = a ^ b; /* the sum bit */
endmodule

/* the top module
   instantiates the gate twice */
module top(p, q, r, s);
  input p, q, r;
  output s;
  wire n;
  xor_gate g1(.a(p), .b(q), .y(n));
  xor_gate g2(.a(n), .b(r), .y(s)); // second stage
endmodule
