-- a state signal of an enumeration type, which ghdl does not dump
entity fsm is
end entity fsm;

architecture test of fsm is
  type state is (idle, run);
  signal st : state := idle;
  signal clk : bit := '0';
begin
  clk <= '1' after 10 ns;
  st <= run after 10 ns;
end architecture test;
