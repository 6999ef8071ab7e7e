using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Tests that change the shared MariaDB instance run one after another.</summary>
    [CollectionDefinition("veritabani", DisableParallelization = true)]
    public class VeritabaniKoleksiyonu { }
}
