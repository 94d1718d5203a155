/*
 * Checks that TranslationManager gives the English text for a known key under an en-US UI culture,
 * and the text UnknownTranslation for a key value with no entry.
 */
using System.Globalization;
using System.Threading;
using GalraDor.Translation;
using Xunit;

namespace GalraDor.Tests
{
    public class TranslationManagerTests
    {
        public TranslationManagerTests()
        {
            // TranslationManager reads the UI language once, when it is first used.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            TranslationManager.Init();
        }

        [Fact]
        public void GivesTheEnglishTextOfAKey()
        {
            Assert.Equal("Cannot connect to server.", TranslationManager.GetTranslation(TranslationManager.Key.CannotCheckLatestVersion));
        }

        [Fact]
        public void KeyWithNoEntryGivesUnknownTranslation()
        {
            // 999 is cast to Key only to get a value that has no entry.
            Assert.Equal("UnknownTranslation", TranslationManager.GetTranslation((TranslationManager.Key)999));
        }
    }
}
