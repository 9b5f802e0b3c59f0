using System;

// Starts the game at frontend01 and plays one typed command a line until the input ends or the game quits.
Game game = new Game(Console.Out);
string line;
while (!game.over && (line = Console.ReadLine()) != null)
	if (line.Trim() != "")
		game.Run(line);
