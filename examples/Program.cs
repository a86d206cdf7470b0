using System;
using System.Globalization;
using KendoMVCWrappers.Controllers;
using Telerik.Web.PDF;

// Runs the public calls that no page of the program reaches:
//   pdf FILE [PAGE]   the document's JSON; with a page number, a lazy load and that page's JSON
//   language CODE     what LocalizationHelper says of a language code
internal static class Program
{
    private static int Main(string[] args)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        if (args.Length >= 2 && args[0] == "pdf")
        {
            if (args.Length == 2)
            {
                Console.WriteLine(FixedDocument.Load(args[1]).ToJson());
            }
            else
            {
                Console.WriteLine(FixedDocument.Load(args[1], true).GetPage(int.Parse(args[2], CultureInfo.InvariantCulture)));
            }

            return 0;
        }

        if (args.Length == 2 && args[0] == "language")
        {
            string code = args[1];
            Console.WriteLine($"valid: {LocalizationHelper.IsValidLanguageCode(code)}");
            Console.WriteLine($"default: {LocalizationHelper.GetDefaultLanguageCode()}");
            try
            {
                Console.WriteLine($"culture: {LocalizationHelper.GetCultureInfo(code).Name}");
            }
            catch (NotSupportedException e)
            {
                Console.WriteLine($"error: {e.Message}");
                return 1;
            }

            return 0;
        }

        Console.Error.WriteLine("usage: pdf FILE [PAGE] | language CODE");
        return 2;
    }
}
