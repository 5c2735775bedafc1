// Stand-in for the phone: runs the app and takes one user action per line of standard input, printing the screen after each.
// Usage: Device [data-folder]   (default ./phone-data)
// Commands: show | tap ID | type ID TEXT | item ID N | check ID | menu ID | ime ID ACTION | back | dialog positive|negative|neutral | open URI | quit
using System;
using System.IO;
using Android.StandIn;

var app = typeof(Syteto.PocketAgency.Android.Resource).Assembly;
Console.Write(Phone.Start(app, args.Length > 0 ? args[0] : "phone-data"));
string line;
while ((line = Console.ReadLine()) != null)
{
    var parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    if (parts.Length == 0 || parts[0].StartsWith("#")) continue;
    string Arg(int i) => parts.Length > i ? parts[i] : throw new ArgumentException("missing argument for " + parts[0]);
    Console.WriteLine("> " + line.Trim());
    try
    {
        var screen = parts[0] switch
        {
            "show" => Phone.Show(),
            "tap" => Phone.Tap(Arg(1)),
            "type" => Phone.Type(Arg(1), parts.Length > 2 ? parts[2] : ""),
            "item" => Phone.Item(Arg(1), int.Parse(Arg(2))),
            "check" => Phone.Check(Arg(1)),
            "menu" => Phone.Menu(Arg(1)),
            "ime" => Phone.Ime(Arg(1), Arg(2)),
            "back" => Phone.Back(),
            "dialog" => Phone.Dialog(Arg(1)),
            "open" => Phone.Open(Arg(1)),
            "quit" => null,
            _ => throw new ArgumentException("unknown command " + parts[0]),
        };
        if (screen == null) break;
        Console.Write(screen);
    }
    catch (Exception e) when (e is ArgumentException || e is InvalidOperationException || e is FormatException)
    {
        Console.WriteLine("? " + e.Message);
    }
}
