module buffer (a, y);
  input wire a;
  output y;
  assign y = a;
endmodule
