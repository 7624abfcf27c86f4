namespace PutItUpThereUploader9.Tests
{
    [Collection("Photos API")]
    public class ProgramTests
    {
        [Fact]
        public async Task MainCreatesSupportedFilesAndSkipsOthers()
        {
            // Real files are needed because Main skips any path that File.Exists rejects.
            var folder = Directory.CreateTempSubdirectory().FullName;
            var jpg = Path.Combine(folder, "a.jpg");
            var txt = Path.Combine(folder, "notes.txt");
            File.WriteAllText(jpg, "jpg");
            File.WriteAllText(txt, "txt");
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                Assert.Equal(0, await Program.Main(["7", jpg, txt]));
            }
            finally
            {
                // The console and temp folder are restored in finally so that a failing Main
                // cannot leak into other tests.
                Console.SetOut(console);
                Directory.Delete(folder, true);
            }

            Assert.Matches(@"a\.jpg: created photo \d+", output.ToString());
            Assert.Matches(@"a\.jpg: metadata updated", output.ToString());
            Assert.Contains("notes.txt: skipped, unsupported type", output.ToString());
        }

        [Fact]
        public async Task MainWithoutANumericUserIdShowsUsage()
        {
            Assert.Equal(1, await Program.Main([]));
            // "abc" fails the integer parse, so the usage path runs before any file is touched.
            Assert.Equal(1, await Program.Main(["abc", "a.jpg"]));
        }
    }
}
