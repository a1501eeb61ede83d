// Stand-in for the phone: starts the app, prints its screen, and reads
// `tap <button text>`, `type <entry x:Name> <text>` and `quit`.
using System.Globalization;
using Phone;

// The locale comes from LANG; a phone always has one, so a LANG that names none gets English.
if (CultureInfo.CurrentCulture.Name == "")
    CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");

var phone = Handheld.Start();
Console.Write(phone.Report());
string? line;
while ((line = Console.ReadLine()) is not null && line.Trim() != "quit")
{
    string[] words = line.Trim().Split(' ', 2);
    try
    {
        if (words[0] == "tap" && words.Length == 2)
            phone.Tap(words[1]);
        else if (words[0] == "type" && words.Length == 2)
        {
            string[] entry = words[1].Split(' ', 2);
            phone.Type(entry[0], entry.ElementAtOrDefault(1) ?? "");
        }
        else
            Console.WriteLine("commands: tap <button text>, type <entry x:Name> <text>, quit");
        Console.Write(phone.Report());
    }
    catch (Exception e)
    {
        Console.WriteLine($"! {e.GetBaseException().Message}");
    }
}
