/*
 * Checks that a ControlSet keeps its slider and number box in step, raising ValueChanged once for
 * each change whichever side makes it. It also checks that STTrackBar rejects values outside its
 * range and pulls its value and the other bound along when one bound is moved past them.
 */
using System;
using System.Windows.Forms;
using SemitransparentImaging;
using Xunit;

namespace SemitransparentTests
{
    /// <summary>The slider and number box of a ControlSet, and the slider's range rules.</summary>
    public class ControlSetTests
    {
        [Fact]
        public void SliderAndNumberBoxFollowEachOtherWithOneValueChangedPerChange()
        {
            ControlSet set = new ControlSet();
            STTrackBar slider = set.trackBar;
            int changes = 0;
            set.ValueChanged += (sender, e) => changes++;

            // The track runs from IndentWidth plus half the tracker to the same distance from the right.
            int x = 8 + (slider.Width - 16) * 7 / 10;
            // Call reaches the protected handler through reflection, so the click needs no real
            // mouse; the assertions expect a click seven tenths along the track to land on 7.
            DemoFormTests.Call(slider, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, 10, 0));
            Assert.Equal(7, set.numericUpDown.Value);
            Assert.Equal(1, changes);
            // One Left key press steps the value down by one, from 7 to 6, and counts as one
            // change.
            DemoFormTests.Call(slider, "OnKeyDown", new KeyEventArgs(Keys.Left));
            Assert.Equal(6, set.numericUpDown.Value);
            Assert.Equal(2, changes);
            // Setting the number box, the slider or the set itself each moves the other side and
            // still raises ValueChanged only once.
            set.numericUpDown.Value = 3;
            Assert.Equal(3, slider.Value);
            Assert.Equal(3, changes);
            set.Value = 9;
            Assert.Equal(9, set.numericUpDown.Value);
            Assert.Equal(4, changes);
        }

        [Fact]
        public void SliderRangeRulesFollowTrackBar()
        {
            STTrackBar slider = new STTrackBar { Maximum = 10, Value = 5 };
            Assert.Throws<ArgumentOutOfRangeException>(() => slider.Value = 11);
            Assert.Throws<ArgumentOutOfRangeException>(() => slider.Value = -1);

            // Raising Minimum above the current value of 5 drags the value up to 7.
            slider.Minimum = 7;
            Assert.Equal(7, slider.Value);
            // A Minimum of 20 above the Maximum of 10 lifts Maximum and the value to 20; the lines
            // below check that lowering Maximum under Minimum drags both down the same way.
            slider.Minimum = 20;
            Assert.Equal(20, slider.Maximum);
            Assert.Equal(20, slider.Value);
            slider.Maximum = -5;
            Assert.Equal(-5, slider.Minimum);
            Assert.Equal(-5, slider.Value);
        }
    }
}
