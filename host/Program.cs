// The start, standing in for the Unity player: loads the game scene and passes each line of
// standard input to it as a command. Usage: dotnet run --project host [-- --seed N --data DIR]
using System;

int? seed = null;
string data = null;
for (int i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--seed") seed = int.Parse(args[i + 1]);
    else if (args[i] == "--data") data = args[i + 1];
}
var scene = GameScene.Load(seed, data);
Console.Write(scene.TakeOutput());
string line;
while ((line = Console.ReadLine()) != null)
    Console.Write(scene.Run(line));
