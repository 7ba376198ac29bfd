-- c is not declared: ghdl refuses the design
entity gate is
  port (a, b : in bit; y : out bit);
end entity gate;

architecture beh of gate is
begin
  y <= a and c;
end architecture beh;
