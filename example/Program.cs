// Plays the game and Unity's part: asks the test store for a purchase, draws the dialog, clicks a
// screen point (by default the middle of Buy) and prints the outcome.
// Arguments: title, price, x, y.
using System;
using System.Globalization;
using RalneVan.Default.IAP;
using UnityEngine;

string Arg(int i, string fallback) => args.Length > i ? args[i] : fallback;
var point = new Vector2(float.Parse(Arg(2, "1040"), CultureInfo.InvariantCulture), float.Parse(Arg(3, "614"), CultureInfo.InvariantCulture));

var outcome = "No choice was made.";
var store = new DefaultStore();
store.Succeeded += product => outcome = "Purchase succeeded: " + product.Title;
store.Cancelled += product => outcome = "Purchase cancelled: " + product.Title;
store.Purchase(new DefaultProduct(Arg(0, "Gold Pack"), Arg(1, "$1.99")));

Engine.RunFrame();
foreach(var drawn in Engine.Drawn)
    Console.WriteLine(drawn);

Console.WriteLine("Click at ({0}, {1})", point.x, point.y);
Engine.Click(point);
for(int frame = 0; frame < 3 && Engine.Drawn.Count > 0; frame++)
    Engine.RunFrame();
Console.WriteLine(outcome);
