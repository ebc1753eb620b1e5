/*
 * Checks EventToCommandBehavior on a real Entry: only the event it names runs its command, a
 * converter's output replaces CommandParameter, renaming the event or removing the behavior stops
 * it, and an event the view lacks throws ArgumentException on attach. Attach wires in a Command
 * that records its parameter and counts its calls, and returns closures that read both.
 */
using System;
using System.Globalization;
using CalveTix.GALLALIA.Behaviors;
using Xamarin.Forms;
using Xunit;

namespace CalveTix.Tests
{
    public class BehaviorTests
    {
        /// <summary>
        /// Turns the event args into their type name, so the test can see which args reached the
        /// converter: TextChanged gives TextChangedEventArgs.
        /// </summary>
        class EventTypeConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value?.GetType().Name;
            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
        }

        static (Entry entry, Func<object> executedWith, Func<int> count) Attach(EventToCommandBehavior behavior)
        {
            object parameter = null;
            var count = 0;
            behavior.Command = new Command(p => { parameter = p; count++; });
            var entry = new Entry();
            entry.Behaviors.Add(behavior);
            return (entry, () => parameter, () => count);
        }

        [Fact]
        public void TheNamedEventRunsTheCommandWithTheCommandParameter()
        {
            var (entry, executedWith, count) = Attach(new EventToCommandBehavior { EventName = "Completed", CommandParameter = "123" });

            entry.Text = "typed";
            // Setting Text raises TextChanged, not Completed, so the command must not have run
            // yet.
            Assert.Equal(0, count());

            entry.SendCompleted();
            Assert.Equal(1, count());
            Assert.Equal("123", executedWith());
        }

        [Fact]
        public void TheConverterTurnsTheEventArgsIntoTheParameter()
        {
            // CommandParameter is set so the test shows that the converter's result wins over it.
            var (entry, executedWith, _) = Attach(new EventToCommandBehavior { EventName = "TextChanged", Converter = new EventTypeConverter(), CommandParameter = "ignored" });

            entry.Text = "typed";
            Assert.Equal(nameof(TextChangedEventArgs), executedWith());
        }

        [Fact]
        public void DetachedOrRenamedEventsNoLongerRunTheCommand()
        {
            var behavior = new EventToCommandBehavior { EventName = "Completed" };
            var (entry, _, count) = Attach(behavior);

            // After the rename Completed no longer reaches the command; the removal below checks
            // that the new event, TextChanged, is unhooked too.
            behavior.EventName = "TextChanged";
            entry.SendCompleted();
            Assert.Equal(0, count());

            entry.Behaviors.Remove(behavior);
            entry.Text = "typed";
            Assert.Equal(0, count());
        }

        [Fact]
        public void AnEventTheViewLacksIsRejected()
        {
            Assert.Throws<ArgumentException>(() => new Entry().Behaviors.Add(new EventToCommandBehavior { EventName = "NoSuchEvent" }));
        }
    }
}
