// Stand-in for XFF2TRF.exe, the outside program that turns a Freeplan project file into a traffic
// simulation input file. That program is not part of this source. Freeplan starts it from its
// folder (ExternalProgram.RunTrafvu) and waits for it to exit; this stand-in only says what it
// was given and exits.
class XFF2TRF
{
    static void Main(string[] args)
    {
        System.Console.WriteLine("XFF2TRF stand-in: no traffic simulation here; arguments:" + string.Join(" ", args));
    }
}
