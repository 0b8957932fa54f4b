/*
 * Command-line demo that builds a message from a severity name, header and body, optionally
 * attaches an exception made from a fourth argument, then prints its alert class, JSON form and
 * string form; it exits with 0 on success and 1 on bad arguments.
 */
using System;
using System.Web.Script.Serialization;
using Misadex.WebModels;

class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: Example.exe Success|Info|Warning|Danger header body [exception message]");
            return 1;
        }
        MessageModel message;
        // Severity names must match exactly, including case; any other value is rejected with exit
        // code 1.
        switch (args[0])
        {
            case "Success": message = MessageModel.Success(args[1], args[2]); break;
            case "Info": message = MessageModel.Info(args[1], args[2]); break;
            case "Warning": message = MessageModel.Warning(args[1], args[2]); break;
            case "Danger": message = MessageModel.Danger(args[1], args[2]); break;
            default:
                Console.Error.WriteLine("unknown severity: " + args[0]);
                return 1;
        }
        if (args.Length > 3)
            message.Exception = new Exception(args[3]);
        Console.WriteLine(message.AlertClass);
        Console.WriteLine(new JavaScriptSerializer().Serialize(message));
        Console.WriteLine(message);
        return 0;
    }
}
