/*
 * Runs each helper once and prints what it gives back. It saves a dictionary as JSON in the temp
 * folder and reads it back, compares two versions, and sends a phrase through DES and back. It
 * also formats a count of seconds, logs a line to a file and deep-copies a protobuf object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using mj.modular;
using ProtoBuf;

public class Program
{
    [ProtoContract]
    public class Hero
    {
        [ProtoMember(1)]
        public string Name;

        [ProtoMember(2)]
        public int Level;
    }

    public static void Main()
    {
        string savePath = Path.Combine(Path.GetTempPath(), "example_save.json");
        FileHelper.SaveData(savePath, new Dictionary<string, object> { { "gold", 250 }, { "name", "Ayla" } });
        // Whole numbers come back from the JSON file as long, not int, as the file tests show.
        Dictionary<string, object> save = FileHelper.GetListData(savePath);
        Console.WriteLine("saved and read back: gold={0}, name={1}", save["gold"], save["name"]);

        // The second part 10 is greater than 9, so this prints True, though a plain string
        // comparison would put "1.10" first.
        Console.WriteLine("1.9 -> 1.10 is newer: {0}", StringHelper.IsNewVersion("1.9", "1.10"));

        string secret = StringHelper.DESEnCode("meet at dawn", "k3y-2026");
        Console.WriteLine("DES: {0} -> {1}", secret, StringHelper.DESDeCode(secret, "k3y-2026"));

        Console.WriteLine("3725.5 seconds: {0}", TimeHelper.FormatTime(3725.5f));

        Logger.LogToFile("example ran" + Environment.NewLine, "example.log");
        // persistentDataPath is the current directory here.
        Console.WriteLine("logged to {0}", Path.Combine(UnityEngine.Application.persistentDataPath, "example.log"));

        Hero hero = new Hero { Name = "Ayla", Level = 12 };
        // The copy is a separate object, so the last value printed is False.
        Hero copy = ProtoHelper.MemCopy(hero);
        Console.WriteLine("MemCopy: {0} level {1}, same object: {2}", copy.Name, copy.Level, ReferenceEquals(hero, copy));
    }
}
