/*
 * Checks the gettext catalogs, the WinForms localizer and the mapping from the system culture to a
 * language. Each test sets the thread's UI culture and reads strings through a
 * GettextResourceManager or a compiled GettextResourceSet. A finally block then puts the caller's
 * culture back, so no test leaves another culture behind. One test localizes a small form twice
 * with one ObjectPropertiesStore and then reverts it from that store. The assembly attribute turns
 * off test parallelization, so the culture changes and the shared settings files are used by one
 * test at a time.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using GNU.Gettext;
using GNU.Gettext.WinForms;
using Xunit;
using YBLedAsynColorCard.Language;

// The tests share the program's static state and its settings files, and Mono's GDI+ is not safe
// with forms built on two threads at once: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBMEVAN.Tests
{
    public class CatalogTests
    {
        /// <summary>
        /// Builds a new GettextResourceManager while the requested culture is current, so the
        /// lookup goes to that culture's catalog. The finally restores the saved culture even when
        /// the lookup throws.
        /// </summary>
        static string In(string culture, string msgid)
        {
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                return new GettextResourceManager().GetString(msgid);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }

        [Fact]
        public void GetStringFindsTheCatalogOfTheCurrentCulture()
        {
            // ja and zh-CHT must give these exact strings. zh-CHS and vi only have to differ from
            // the msgid.
            Assert.Equal("ファイル", In("ja", "File"));
            Assert.Equal("檔案", In("zh-CHT", "File"));
            Assert.NotEqual("File", In("zh-CHS", "File"));
            Assert.NotEqual("File", In("vi", "File"));
        }

        [Fact]
        public void GetStringGivesTheMsgidWithoutATranslation()
        {
            // For a culture or a msgid with no translation, the msgid itself is expected back
            // unchanged.
            Assert.Equal("File", In("kk", "File"));
            Assert.Equal("File", In("de", "File"));
            Assert.Equal("no such msgid", In("ja", "no such msgid"));
        }

        [Fact]
        public void SuccessMessagesDoNotSayFailed()
        {
            // Pairs each compiled catalog with its own word for a failure. Any entry whose key
            // contains "success", in any case, must not have that word in its value.
            var catalogs = new (GettextResourceSet, string)[] {
                (new LedshowZK.LedshowZK_zh_CHT(), "失敗"), (new LedshowZK.LedshowZK_zh_CHS(), "失败"), (new LedshowZK.LedshowZK_ja(), "失敗") };
            foreach (var (catalog, failed) in catalogs)
            {
                // One lookup comes before the entries are enumerated, so the set has been read
                // once before the loop walks its key/value pairs.
                catalog.GetString("File");
                foreach (DictionaryEntry e in catalog)
                    if (((string)e.Key).IndexOf("success", StringComparison.OrdinalIgnoreCase) >= 0)
                        Assert.DoesNotContain(failed, (string)e.Value);
            }
        }

        [Fact]
        public void LocalizeThenRevertGivesTheEnglishBack()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
                var form = new Form { Text = "Edit" };
                var button = new Button { Text = "Open" };
                var menu = new MenuStrip();
                var file = new ToolStripMenuItem("File");
                file.DropDownItems.Add("New");
                menu.Items.Add(file);
                form.Controls.Add(button);
                form.Controls.Add(menu);
                var store = new ObjectPropertiesStore();
                var catalog = new GettextResourceManager();

                Localizer.Localize(form, catalog, store);
                // Localize runs twice on the same store. The asserts below need the second pass to
                // leave the translations in place, and Revert to still give the English, so the
                // store must keep the first pass's originals.
                Localizer.Localize(form, catalog, store);
                Assert.Equal("編集", form.Text);
                Assert.Equal("開く", button.Text);
                Assert.Equal("ファイル", file.Text);
                // Items added to the drop-down with Add(string) are translated as well as the
                // top-level controls.
                Assert.Equal("新築", file.DropDownItems[0].Text);

                // Revert takes the original texts only from the store that Localize filled.
                Localizer.Revert(form, store);
                Assert.Equal("Edit", form.Text);
                Assert.Equal("Open", button.Text);
                Assert.Equal("New", file.DropDownItems[0].Text);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }

        /// <summary>
        /// Each culture is expected to map by its language. sv-SE stands for a culture outside the
        /// listed ones and must give English.
        /// </summary>
        [Theory]
        [InlineData("zh-CN", LanguageTypeEnum.SimplifiedChinese)]
        [InlineData("zh-TW", LanguageTypeEnum.TraditionalChinese)]
        [InlineData("ja-JP", LanguageTypeEnum.Japanese)]
        [InlineData("vi-VN", LanguageTypeEnum.Vietnamese)]
        [InlineData("sv-SE", LanguageTypeEnum.English)]
        public void MuiMapsTheSystemCulture(string culture, LanguageTypeEnum expected)
        {
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                Assert.Equal(expected, MUI.YB_Get_Language_Type());
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }
    }
}
