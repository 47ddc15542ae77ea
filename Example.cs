/*
 * Runs a ChipApp through its stages in order: Initialize once, then PrepareData and ProcessChip
 * for each command-line argument, then PostProcess, printing each returned status. Station serves
 * as both the initialization and the production context, so the timeout set during Initialize and
 * the DisableStation calls during ProcessChip both reach it. One dictionary is passed to every
 * stage, so later stages see whatever an earlier one adds to it.
 */
#:project src/SmartCardApp.csproj
#:property Nullable=disable
// Plays the machine's part: loads one app and runs its stages for each chip named.
using System.Collections.Generic;
using Calbevex;
using Calbevex.ExtApp;
using Calbevex.ExtApp.Machine;
using Calbevex.SmartCard.App.Embedded;
using static System.Console;

var manifest = new SmartCardManifest();
WriteLine($"{manifest.Name} {manifest.Version}");
var station = new Station();
var app = new ChipApp();
var data = new Dictionary<string, byte[]>();
// ChipApp's Initialize reads only the context, so the null instance and controller go unused here.
WriteLine($"Initialize: {app.Initialize(null, null, station, data)}");
foreach (var chip in args)
{
    // PrepareData takes the chip by ref, so the string is boxed into a local that the call may
    // replace before ProcessChip receives it.
    object obj = chip;
    WriteLine($"PrepareData: {app.PrepareData(null, data, ref obj)}");
    WriteLine($"ProcessChip: {app.ProcessChip(null, station, data, obj)}");
}
WriteLine($"PostProcess: {app.PostProcess(null, null, null)}");

class Station : IInitializationContext, IProductionContext
{
    public void SetTransactionTimeout(int transactionTimeout)
    {
        WriteLine($"Transaction timeout: {transactionTimeout}");
    }

    public bool DisableStation()
    {
        // Always returns true, so every chip line prints "station disabled: True".
        return true;
    }
}

class ChipApp : SmartCardApp
{
    public override AppStatus Initialize(ISmartCardAppInstance appInstance, IController controller, IInitializationContext context, IDictionary<string, byte[]> data)
    {
        context.SetTransactionTimeout(5000);
        return AppStatus.Success;
    }

    public override ProductStatus ProcessChip(ISmartCardAppInstance appInstance, IProductionContext context, IDictionary<string, byte[]> data, object obj)
    {
        WriteLine($"Chip {obj}, station disabled: {context.DisableStation()}");
        return ProductStatus.Success;
    }
}
