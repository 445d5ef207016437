/*
 * Checks that the binder named by the copy activity's base type reads stored copy parameters, then
 * writes edits back into the same parameter set.
 */
using System;
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Activities.File;
using AutoMate.Plugins.File.Binders.File;
using Xunit;

namespace AutoMate.Plugins.File.Tests
{
    /// <summary>A step opens on its parameters and saves what the user entered, through the binder its activity names.</summary>
    public class StepParameterTests
    {
        [Fact]
        public void ACopyStepOpensOnItsParametersAndSavesWhatTheUserEntered()
        {
            var parameters = new AmlParam();
            parameters["SOURCE"] = @"C:\in";
            parameters["FileMode"] = "Multiple";
            parameters["OverwriteIfExist"] = "True";
            // The binder type is the second generic argument of the activity's base type, so the
            // test follows whichever binder the activity declares; the cast fails if it is not a
            // CopyBinder.
            Type binderType = typeof(CopyActivity).BaseType.GetGenericArguments()[1];
            var binder = (CopyBinder)Activator.CreateInstance(binderType);

            binder.Load(parameters);
            Assert.Equal((@"C:\in", true, true), (binder.Source, binder.IsMultiple, binder.OverwriteIfExist));

            binder.Destination = @"%out%\copies";
            binder.IsFile = true;
            binder.Save(parameters, null);

            Assert.Equal(@"%out%\copies", parameters["Destination"]);
            // Setting IsFile must replace the earlier "Multiple" with the File mode's name.
            Assert.Equal(nameof(FileModeOperation.File), parameters["FileMode"]);
            // Overwrite was never edited, so its loaded "True" must survive the save.
            Assert.Equal("True", parameters["OverwriteIfExist"]);
        }
    }
}
