// Plays the host application: the window w_cs_call_main answers its event ue_dotnetcallback.
using System;
using briletro.cs_tools;

PowerBuilder.RegisteredObject.RegisterEvent("w_cs_call_main", "ue_dotnetcallback", value =>
{
	Console.WriteLine("ue_dotnetcallback received " + value);
	return 1;
});
int iValue = args.Length > 0 ? int.Parse(args[0]) : 7;
Console.WriteLine("Testcallback returned " + Callbacktest.Testcallback(iValue));
