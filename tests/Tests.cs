/*
 * Checks that a SmartCardApp subclass that overrides nothing gets Success from each of the four
 * stages, even with null instance, controller and context arguments.
 */
#:package xunit.v3@3.2.2
#:project ../src/SmartCardApp.csproj
#:property Nullable=disable
using System.Collections.Generic;
using Calbevex;
using Calbevex.SmartCard.App.Embedded;
using Xunit;

/// <summary>
/// Has an empty body, so every call in the test reaches SmartCardApp's own stage methods.
/// </summary>
public class PlainApp : SmartCardApp
{
}

public class SmartCardAppTests
{
    [Fact]
    public void StagesSucceedUnlessOverridden()
    {
        var app = new PlainApp();
        var data = new Dictionary<string, byte[]>();
        var chip = new object();
        object obj = chip;
        Assert.Equal(AppStatus.Success, app.Initialize(null, null, null, data));
        Assert.Equal(RuntimeStatus.Success, app.PrepareData(null, data, ref obj));
        // Assert.Same checks reference identity, so it passes only if PrepareData left the ref
        // argument pointing at the original chip.
        Assert.Same(chip, obj);
        Assert.Equal(ProductStatus.Success, app.ProcessChip(null, null, data, obj));
        Assert.Equal(AppStatus.Success, app.PostProcess(null, null, null));
    }
}
