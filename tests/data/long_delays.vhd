entity slow is
  port (a : in bit);
end entity slow;

architecture beh of slow is
  signal g : bit := '0';
begin
  g <= '1' after 1.5 ns, '0' after 3 sec, '1' after 2 min;
end architecture beh;
