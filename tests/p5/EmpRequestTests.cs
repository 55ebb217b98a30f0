using System.IO;
using System.Text;
using System.Threading.Tasks;
using DorriZo.Requests;
using Xunit;

namespace Tests.P5
{
    public class EmpRequestTests
    {
        class Repository : IEmpRepository
        {
            public string Name = "\"ranges.xml\"";
            public int RangesId;

            Task<EmpStreamResponse> Reply() => Task.FromResult(new EmpStreamResponse { Name = Name, Stream = new MemoryStream(Encoding.UTF8.GetBytes("<Ranges/>")) });

            public Task<EmpStreamResponse> GetAccessoriesAsync(int id) => Reply();
            public Task<EmpStreamResponse> GetDownloadVersionAsync() => Reply();
            public Task<EmpStreamResponse> GetFacilitiesAsync(int id, bool userFlag) => Reply();
            public Task<EmpStreamResponse> GetGroupsAsync() => Reply();
            public Task<EmpStreamResponse> GetProductsAsync(int id, bool userFlag) => Reply();
            public Task<EmpStreamResponse> GetRangesAsync(int id) { RangesId = id; return Reply(); }
            public Task<EmpStreamResponse> GetVariantsAsync(int id) => Reply();
        }

        [Fact]
        public void ReplyIsSavedPerLanguage()
        {
            var request = new EmpRequest(new Repository(), "p5-test", "Ranges");

            string path = request.GetRanges(4, "de-DE");
            try
            {
                Assert.Equal("de-DE.xml", Path.GetFileName(path));
                Assert.Equal("<Ranges/>", File.ReadAllText(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void RangesAreAskedForTheGivenId()
        {
            var repository = new Repository();
            var request = new EmpRequest(repository, "p5-test", "Ranges");

            File.Delete(request.GetRanges(7, "de-DE"));

            Assert.Equal(7, repository.RangesId);
        }

        [Fact]
        public void ReplyWithoutNameIsRefused()
        {
            var request = new EmpRequest(new Repository { Name = "\"\"" }, "p5-test", "Ranges");

            Assert.Throws<EMPServerException>(() => request.GetGroups(false, "de-DE"));
        }
    }
}
