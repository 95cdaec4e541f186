using System.Collections.Generic;
using RalneVan.Default.IAP;
using RalneVan.IAP;
using UnityEngine;
using Xunit;

/// <summary>Drives the Unity stand-in's frames, whose state is static: these tests stay in this one class.</summary>
public class PurchaseDialogTests {
    private readonly IProduct _product = new DefaultProduct("Gold Pack", "$1.99");
    private readonly List<string> _outcomes = new List<string>();

    public PurchaseDialogTests() {
        var store = new DefaultStore();
        store.Succeeded += product => _outcomes.Add(product == _product ? "succeeded" : "succeeded with another product");
        store.Cancelled += product => _outcomes.Add(product == _product ? "cancelled" : "cancelled with another product");
        store.Purchase(_product);
        Engine.RunFrame();
    }

    private static void ClickAndRunFrames(float x, float y) {
        Engine.Click(new Vector2(x, y));
        Engine.RunFrame();
        // The second frame follows the removal of what Destroy marked, so Drawn then holds only
        // what is still shown.
        Engine.RunFrame();
    }

    [Fact]
    public void BuySucceedsOnceAndClosesTheDialog() {
        Assert.Contains(Engine.Drawn, d => d.Kind == "Window" && d.Rect.x == 800 && d.Rect.y == 440 && d.Rect.width == 320 && d.Rect.height == 200);
        Assert.Contains(Engine.Drawn, d => d.Text == "Do you want to buy one Gold Pack for $1.99?");

        ClickAndRunFrames(1040, 614);

        Assert.Equal(new[] { "succeeded" }, _outcomes);
        Assert.Empty(Engine.Drawn);
        Assert.Equal(0, Engine.LiveBehaviours);
    }

    [Fact]
    public void AClickOutsideTheButtonsChangesNothingAndCancelCancels() {
        ClickAndRunFrames(960, 500);
        Assert.Empty(_outcomes);
        Assert.Contains(Engine.Drawn, d => d.Kind == "Window");

        ClickAndRunFrames(880, 614);

        Assert.Equal(new[] { "cancelled" }, _outcomes);
        Assert.Empty(Engine.Drawn);
    }
}
