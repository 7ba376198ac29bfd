-- a gate and a testbench that drives it
entity and2 is
  port (a, b : in bit; y : out bit);
end entity and2;

architecture beh of and2 is
begin
  y <= a and b;
end architecture beh;

entity tb is
end entity tb;

architecture test of tb is
  component and2
    port (a, b : in bit; y : out bit);
  end component;
  signal a, b, y : bit := '0';
begin
  u1 : and2 port map (a, b, y);
  a <= '1' after 10 ns, '0' after 30 ns;
  b <= '1' after 20 ns;
end architecture test;
