// A user-defined primitive instantiated in a module.
primitive maj (y, a, b, c);
  output y;
  input a, b, c;
  table
    1 1 ? : 1;
    1 ? 1 : 1;
    ? 1 1 : 1;
    0 0 ? : 0;
    0 ? 0 : 0;
    ? 0 0 : 0;
  endtable
endprimitive

module voter (p, q, r, v);
  input p, q, r;
  output v;
  maj m1 (v, p, q, r);
endmodule
