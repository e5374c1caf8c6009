using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Prop;
using System.IO;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

namespace Nouhin.Tests
{
    /// <summary>
    /// 成果品チェック（Wizard06AModel）のテスト
    /// </summary>
    public class CheckTests
    {
        private readonly ITestOutputHelper output;

        public CheckTests(ITestOutputHelper output)
        {
            this.output = output;
            CheckHelper.KeyState();
        }

        [Fact]
        public void 正しい成果品には指摘がない()
        {
            var folder = CheckHelper.NewDelivery();
            var result = CheckHelper.RunCheck(folder);
            output.WriteLine(CheckHelper.Dump(result));
            Assert.Empty(result);
        }
    }
}
