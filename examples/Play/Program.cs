// Starts the example host: reads a player's commands, one a line, until the end of input.
using System;

Host.Start();
Console.Write(Host.Screen());
string line;
while ((line = Console.ReadLine()) != null) Console.Write(Host.Run(line));
