// Stand-in for the 7-Zip LZMA SDK names: hands on to the managed LZMA coder of SharpSevenZip.
namespace SevenZip.Sdk {
    /// <summary>Progress callback of Encoder.Code and Decoder.Code (SetProgress(inSize, outSize)).</summary>
    public interface ICodeProgress : SharpSevenZip.Sdk.ICodeProgress { }
}

namespace SevenZip.Sdk.Compression.Lzma {
    public class Encoder : SharpSevenZip.Sdk.Compression.Lzma.Encoder { }

    public class Decoder : SharpSevenZip.Sdk.Compression.Lzma.Decoder { }
}
