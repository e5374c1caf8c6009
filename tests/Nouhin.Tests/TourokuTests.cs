/*
 * Tests the registration-sheet editor under a type B key state. It checks that the grid fills from
 * the key folder's sheet and that child combo cells list codes narrowed by their parent. It also
 * checks that a created sheet reads back with the same values and updates in place, that bad input
 * gives one message and no file, and that a file failing its DTD is refused. WithTouroku shows the
 * screen inside RunModal, so load-time messages are caught, and then hands the form and grid to
 * the test body. Create answers the save dialog with a per-instance temp path.
 */
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;
using Nouhin.Src.View;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Nouhin.Tests
{
    /// <summary>
    /// 登録票の編集画面（Touroku）のテスト：タイプBの鍵ファイルで開いた画面で操作する
    /// </summary>
    public class TourokuTests
    {
        /// <summary>
        /// The GUID gives each test instance its own output file, so the File.Exists checks are not
        /// affected by other tests.
        /// </summary>
        private readonly string saved = Path.Combine(Path.GetTempPath(), "touroku" + Guid.NewGuid().ToString("N") + ".xml");

        public TourokuTests()
        {
            // The constructor runs before every test, so each one starts from the type B key
            // state.
            CheckHelper.KeyState(Constant.TypeB);
        }

        /// <summary>項目IDの行の入力値を返す</summary>
        private static DataGridViewRow Row(DataGridView grid, string category, int skip = 0)
        {
            // It matches the item name in column 5 and returns the skip-th match, counting from
            // zero. First throws if there are fewer rows. Callers use column 1 as the value.
            return grid.Rows.Cast<DataGridViewRow>().Where(row => category.Equals(row.Cells[5].Value)).Skip(skip).First();
        }

        /// <summary>登録票画面を開き、actionの後に閉じる。その間のメッセージを返す</summary>
        private static List<string> WithTouroku(Action<Touroku, DataGridView> action)
        {
            var messages = new List<string>();
            FormHelper.OnNewThread(() =>
            {
                using (var touroku = new Touroku())
                {
                    // The screen is shown inside RunModal, so any message box raised while it
                    // loads is recorded instead of blocking the thread.
                    messages.AddRange(FormHelper.RunModal(() => touroku.Show()));
                    action(touroku, FormHelper.Get<DataGridView>(touroku, "dgvTorokuHyo"));
                }
            });
            return messages;
        }

        /// <summary>XML作成を押す（保存先を指定する）</summary>
        private List<string> Create(Touroku touroku)
        {
            // Every non-message form that opens during creation is treated as the save dialog and
            // given the saved path. Only the message texts come back.
            return FormHelper.RunModal(() => FormHelper.Click(touroku, "BtnXMLCreate_Click"), dialog => FormHelper.SaveAs(dialog, saved));
        }

        [Fact]
        public void 鍵フォルダの登録票を表に表示し枝番のコンボは親で絞り込む()
        {
            string shiryomei = null;
            List<string> children = null;
            var messages = WithTouroku((touroku, grid) =>
            {
                shiryomei = Row(grid, "資料名").Cells[1].Value.ToString();
                // Skip 1 takes the second row with this name, whose combo should hold only the
                // codes under its parent.
                var child = (DataGridViewComboBoxCell)Row(grid, "選別指針区分-1", 1).Cells[1];
                children = child.Items.Cast<Nouhin.Src.Prop.Config.TourokuCombProperty>().Select(p => p.KomokuCode).ToList();
            });
            Assert.Empty(messages);
            Assert.Equal("テスト業務報告書", shiryomei);
            Assert.Equal(new[] { "-1", "101", "102" }, children);
        }

        [Fact]
        public void 作成した登録票を読み込むと同じ内容になり更新で上書きする()
        {
            List<string> before = null, after = null, created = null, updated = null;
            WithTouroku((touroku, grid) =>
            {
                Row(grid, "資料名").Cells[1].Value = "変更した報告書";
                // Column 1 of every row is captured after the edit, so the reload can be compared
                // value by value.
                before = grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value.ToString()).ToList();
                created = Create(touroku);
                // A value is changed after saving, so only a real reload can make after equal
                // before.
                Row(grid, "資料名").Cells[1].Value = "別の報告書";
                // The load dialog is the same kind of file dialog, so SaveAs fills it with the
                // saved path as well.
                var loaded = FormHelper.RunModal(() => FormHelper.Click(touroku, "BtnXMLLoad_Click"), dialog => FormHelper.SaveAs(dialog, saved));
                Assert.Equal(new string[0], loaded);
                after = grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value.ToString()).ToList();
                // Update opens no dialog and writes to the loaded file, so the saved file must
                // then hold the new month.
                Row(grid, "発生月").Cells[1].Value = "04";
                updated = FormHelper.RunModal(() => FormHelper.Click(touroku, "BtnXMLUpdate_Click"));
            });
            Assert.Equal(new[] { MessageUtil.GetMessage(MessageId.Msg0049) }, created);
            Assert.Equal(before, after);
            Assert.Equal(new[] { MessageUtil.GetMessage(MessageId.Msg0052) }, updated);
            Assert.Contains("<発生月>04</発生月>", File.ReadAllText(saved, System.Text.Encoding.GetEncoding("Shift_JIS")));
        }

        /// <summary>
        /// Each case sets one cell and expects one message built with the given arguments, and no
        /// output file.
        /// </summary>
        [Theory]
        [InlineData("資料名", "", MessageId.Msg0046, new string[0])]
        [InlineData("登録番号_登録年", "20261", MessageId.Msg0044, new[] { "4" })]
        [InlineData("資料名", "report", MessageId.Msg0058, new string[0])]
        [InlineData("CORINS登録番号", "12345678901", MessageId.Msg0048, new[] { "TECRIS登録番号", "CORINS登録番号" })]
        public void 入力チェックに合わない登録票は作成しない(string category, string value, MessageId messageId, string[] args)
        {
            List<string> messages = null;
            WithTouroku((touroku, grid) =>
            {
                Row(grid, category).Cells[1].Value = value;
                messages = Create(touroku);
            });
            Assert.Equal(new[] { MessageUtil.GetMessage(messageId, args) }, messages);
            Assert.False(File.Exists(saved));
        }

        [Fact]
        public void DTDに合わない登録票は読み込まない()
        {
            // The inline DTD declares insidedata EMPTY, so the child element breaks validation.
            File.WriteAllText(saved, "<?xml version=\"1.0\"?>\n<!DOCTYPE insidedata [<!ELEMENT insidedata EMPTY>]>\n<insidedata><備考/></insidedata>\n");
            var messages = new List<string>();
            string path = null;
            WithTouroku((touroku, grid) =>
            {
                messages = FormHelper.RunModal(() => FormHelper.Click(touroku, "BtnXMLLoad_Click"), dialog => FormHelper.SaveAs(dialog, saved));
                // The path box is read, so the test can check that the refused file did not become
                // the current file.
                path = FormHelper.Get<TextBox>(touroku, "txtXMLPath").Text;
                // 表示中の登録票のコンボで選び直せる
                var combo = new DataGridViewComboBoxEditingControl();
                // A separate editing control gets Items[1] of the second row's cell, so
                // SelectedIndex 0 selects it. It then acts as sender for the combo handler.
                combo.Items.Add(((DataGridViewComboBoxCell)Row(grid, "選別指針区分-1", 1).Cells[1]).Items[1]);
                combo.SelectedIndex = 0;
                // The private handler is called by reflection. Any exception it throws fails the
                // test through OnNewThread.
                typeof(Touroku).GetMethod("DataGridViewComboBox_SelectedIndexChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(touroku, new object[] { combo, EventArgs.Empty });
            });
            // Only the first message is checked. It must carry the refused file's path.
            Assert.Equal(MessageUtil.GetMessage(MessageId.Msg0055, saved), messages.First());
            Assert.NotEqual(saved, path);
        }
    }
}
