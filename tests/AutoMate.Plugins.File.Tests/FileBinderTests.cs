/*
 * Checks, with xUnit, the binder rules that the file and compression panes rely on. One theory is
 * driven by the RadioPairs table and works through reflection, so each row names a binder type,
 * its enum property and its two bool properties as strings. Two smaller tests check that
 * VerifyBinder's TakesPassword follows CompressionType and that CompressBinder raises
 * PropertyChanged for Volume.
 */
using System;
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Binders.Compression;
using AutoMate.Plugins.File.Binders.File;
using Xunit;

namespace AutoMate.Plugins.File.Tests
{
    /// <summary>The rules of the file and compression binders that their panes bind, and every binder's radio pairs.</summary>
    public class FileBinderTests
    {
        /// <summary>Each radio pair: the binder, its enum property, and each bool with the member it stands for.</summary>
        public static TheoryData<Type, string, string, object, string, object> RadioPairs => new()
        {
            { typeof(CopyBinder), "FileMode", "IsFile", FileModeOperation.File, "IsMultiple", FileModeOperation.Multiple },
            { typeof(GetBinder), "VolumeMode", "IsOneVolume", VolumeMode.OneVolume, "IsAllVolumes", VolumeMode.AllVolumes },
            { typeof(JoinFileBinder), "JoinTarget", "IsOriginalFile", JoinTarget.OriginalFile, "IsDifferentFile", JoinTarget.DifferentFile },
            { typeof(WriteToFileBinder), "WriteMode", "IsOverwrite", WriteMode.Overwrite, "IsAppend", WriteMode.Append },
            { typeof(SynchronizeFoldersBinder), "Direction", "IsBidirectional", SyncDirection.Bidirectional, "IsUnidirectional", SyncDirection.Unidirectional },
            { typeof(SetAttributesBinder), "Scope", "IsThisFolderOnly", FolderScope.ThisFolderOnly, "IsAll", FolderScope.All },
            { typeof(Binders.PDFFile.DeleteAnnotationBinder), "RemoveAnnotationType", "IsAllAnnotations", RemoveAnnotations.All, "IsSpecificAnnotation", RemoveAnnotations.Specific }
        };

        /// <summary>
        /// The steps run in a fixed order: the second bool on, then off, then the first bool on,
        /// then off. This makes both members be reached by a set, whatever the binder's default is,
        /// and checks that false never moves the enum. When a bound radio button's partner gets
        /// checked, the button writes false back, so false must leave alone the member that true
        /// chose.
        /// </summary>
        [Theory]
        [MemberData(nameof(RadioPairs))]
        public void ARadioPairsCheckedBoolSetsItsEnumAndAnUncheckedOneLeavesIt(Type binderType, string choice, string first, object firstMember, string second, object secondMember)
        {
            // Each binder type in the table needs a public parameterless constructor.
            object binder = Activator.CreateInstance(binderType);
            // GetProperty returns null for a misspelled name in the table, so such a row fails
            // with a NullReferenceException instead of a failed assertion.
            object Get(string name) => binderType.GetProperty(name).GetValue(binder);
            void Set(string name, bool value) => binderType.GetProperty(name).SetValue(binder, value);

            Set(second, true);
            Assert.Equal(secondMember, Get(choice));
            // The partner's getter has to follow the enum as well: for WriteToFileBinder, setting
            // IsAppend reads back (true, false), with IsOverwrite false.
            Assert.Equal((true, false), ((bool)Get(second), (bool)Get(first)));

            Set(second, false);
            Assert.Equal(secondMember, Get(choice));

            Set(first, true);
            Assert.Equal(firstMember, Get(choice));
            Assert.Equal((true, false), ((bool)Get(first), (bool)Get(second)));

            Set(first, false);
            Assert.Equal(firstMember, Get(choice));
        }

        /// <summary>
        /// Only these three members are checked: Zip and SevenZip take a password and Tar does not.
        /// </summary>
        [Theory]
        [InlineData(CompressionType.Zip, true)]
        [InlineData(CompressionType.SevenZip, true)]
        [InlineData(CompressionType.Tar, false)]
        public void VerifyTakesAPasswordOnlyForTheTypesThatHaveOne(CompressionType type, bool takesPassword)
        {
            Assert.Equal(takesPassword, new VerifyBinder { CompressionType = type }.TakesPassword);
        }

        [Fact]
        public void CompressTellsItsLevelControlsOfANewLevel()
        {
            var binder = new CompressBinder();
            // The lambda keeps the last name raised, and the value stays null if no event fires,
            // so the assertion fails when Volume raises nothing.
            string changed = null;
            binder.PropertyChanged += (sender, args) => changed = args.PropertyName;

            binder.Volume = 7;

            Assert.Equal("Volume", changed);
        }
    }
}
