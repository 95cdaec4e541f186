/*
 * Checks that the library's embedded textures load and that an unknown resource name gives null
 * rather than throwing.
 */
using RalneVan.Default;
using Xunit;

public class EmbededResourcesTests {
    [Fact]
    public void LibraryTexturesLoadAndAMissingNameGivesNull() {
        Assert.NotNull(EmbededResources.Avatar);
        Assert.NotNull(EmbededResources.White);
        Assert.NotNull(EmbededResources.WhiteInverted);
        Assert.Null(EmbededResources.LoadTextureResource(typeof(EmbededResources).Assembly, "missing", 12, 12));
    }

    [Fact]
    public void PngLargerThanTheFirstReadBufferLoadsWhole() {
        // noise.png is 48x48 random pixels, over 8 KiB, so ReadToEnd grows its buffer twice.
        var texture = EmbededResources.LoadTextureResource(typeof(EmbededResourcesTests).Assembly, "noise", 12, 12);
        // Asserting 48, not the 12 passed in, checks that the size came from decoding the data.
        Assert.Equal(48, texture.width);
        Assert.Equal(48, texture.height);
    }
}
