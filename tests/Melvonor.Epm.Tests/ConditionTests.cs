/*
 * Tests the condition and event model: observable variables and their change notifications,
 * two-state variables, refresh system events, conditions that report when watched variables
 * change, and acknowledgment and confirmation. Recording doubles stand in for the notifier and
 * observers and keep everything they receive in lists for the asserts. TestCondition registers one
 * extra variable and counts hook calls, while TestAckCondition only fixes the source, severity and
 * message. AssertStatus requires a StatusException and compares its Status.
 */
using System;
using System.Collections.Generic;
using Melvonor.Epm.AddressSpaceModel;
using Xunit;

namespace Melvonor.Epm.Tests
{
    public class ConditionTests
    {
        /// <summary>
        /// Shared source for every condition and event here, so the SourceNode checks can compare
        /// against it.
        /// </summary>
        private static readonly NodeIdentifier Source = new NodeIdentifier(7u, 2);
        /// <summary>
        /// Status expected when Enable or Disable is called while the condition is already in that
        /// state.
        /// </summary>
        private static readonly Status BadInvalidState = new Status(0x80AF0000u);

        private sealed class RecordingNotifier : IEventNotifier<IConditionEvent>
        {
            public readonly List<IConditionEvent> Events = new List<IConditionEvent>();

            public void ReportEvent(IConditionEvent data)
            {
                Events.Add(data);
            }
        }

        private sealed class RecordingObserver : IObserver<DataValue>
        {
            public readonly List<DataValue> Values = new List<DataValue>();
            public Action Next;

            /// <summary>
            /// Records the value, then runs Next, so a test can act from inside the notification,
            /// for example by unsubscribing.
            /// </summary>
            public void OnNext(DataValue value) { Values.Add(value); Next?.Invoke(); }
            public void OnError(Exception error) { }
            public void OnCompleted() { }
        }

        private sealed class TestCondition : ConditionEvent
        {
            /// <summary>
            /// Registered with ReportOnCondition in the constructor, so changing it reports the
            /// condition just as the base variables do.
            /// </summary>
            public readonly ConditionVariable<int> Extra = new ConditionVariable<int>(0);
            public int ReportHookRuns;

            public TestCondition(IEventNotifier<IConditionEvent> notifier, LocalizedText message)
                : base(notifier, Source, 500, message)
            {
                ReportOnCondition(Extra);
            }

            public void Report()
            {
                ReportEvent(this);
            }

            /// <summary>
            /// Counts calls. The tests show it runs for an explicit ReportEvent but not for reports
            /// caused by variable changes.
            /// </summary>
            protected override void OnReportEvent(IConditionEvent data)
            {
                ReportHookRuns++;
            }
        }

        private sealed class TestAckCondition : AcknowledgeableConditionEvent
        {
            public TestAckCondition(IEventNotifier<IConditionEvent> notifier)
                : base(notifier, Source, 500, "Level high")
            {
            }
        }

        /// <summary>
        /// Accepts StatusException or any subclass from the action and checks the Status it
        /// carries.
        /// </summary>
        private static void AssertStatus(Status expected, Action action)
        {
            StatusException ex = Assert.ThrowsAny<StatusException>(action);
            Assert.Equal(expected, ex.Status);
        }

        [Fact]
        public void J05_Variables_Change_Hooks_And_States()
        {
            DateTime t = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            var variable = new ObservableVariable<int>(1);
            var observer = new RecordingObserver();
            IDisposable handle = variable.Subscribe(observer);

            // Setting an identical DataValue twice notifies once. A changed third argument, the
            // source timestamp, counts as a change and notifies again.
            var first = new DataValue(2, Status.Good, t, t);
            variable.DataValue = first;
            variable.DataValue = new DataValue(2, Status.Good, t, t);
            Assert.Equal(new[] { first }, observer.Values);
            variable.DataValue = new DataValue(2, Status.Good, t.AddSeconds(1), t);
            Assert.Equal(2, observer.Values.Count);

            // After the subscription is disposed, changes reach no observer, though the value
            // itself still updates.
            handle.Dispose();
            variable.Value = 3;
            Assert.Equal(2, observer.Values.Count);
            Assert.Equal(3, variable.Value);

            // An observer may unsubscribe from within OnNext; the next observer is still told.
            var leaving = new RecordingObserver();
            var staying = new RecordingObserver();
            IDisposable leavingHandle = variable.Subscribe(leaving);
            leaving.Next = leavingHandle.Dispose;
            variable.Subscribe(staying);
            variable.Value = 4;
            variable.Value = 5;
            Assert.Single(leaving.Values);
            Assert.Equal(2, staying.Values.Count);

            // SourceTimestamp is taken from the third DataValue argument, not the fourth.
            var condition = new ConditionVariable<int>(0);
            condition.DataValue = new DataValue(5, Status.Good, t, t.AddHours(1));
            Assert.Equal(t, condition.SourceTimestamp);

            // The two-state variable shows the false text at first. Setting IdValue switches the
            // text and stamps TransitionTime no earlier than the change, with
            // EffectiveTransitionTime equal to it.
            var state = new TwoStateVariable("On", "Off", false);
            Assert.Equal("Off", state.Value.Text);
            DateTime before = DateTime.UtcNow;
            state.IdValue = true;
            Assert.Equal("On", state.Value.Text);
            Assert.True(state.TransitionTime >= before);
            Assert.Equal(state.TransitionTime, state.EffectiveTransitionTime);
        }

        [Fact]
        public void J06_Events_Fields()
        {
            DateTime before = DateTime.UtcNow;
            ISystemEvent[] events =
            {
                new RefreshStartEvent(Source, 100, "start"),
                new RefreshEndEvent(Source, 200, "end"),
                new RefreshRequiredEvent(Source, 300, "required")
            };

            // Each system event gets a 16-byte EventId, a UTC time and a receive time taken at
            // creation, and the given source. Ids differ between events.
            foreach (ISystemEvent e in events)
            {
                Assert.Equal(16, e.EventId.Length);
                Assert.Equal(DateTimeKind.Utc, e.Time.Kind);
                Assert.True(e.Time >= before && e.ReceiveTime >= before);
                Assert.Equal(Source, e.SourceNode);
            }

            Assert.NotEqual(events[0].EventId, events[1].EventId);
            Assert.Equal(200, events[1].Severity);
            Assert.Equal("required", events[2].Message.Text);
            Assert.IsAssignableFrom<IRefreshStartEvent>(events[0]);
            Assert.IsAssignableFrom<IRefreshEndEvent>(events[1]);
            Assert.IsAssignableFrom<IRefreshRequiredEvent>(events[2]);
        }

        [Fact]
        public void J07_Conditions_Enable_Disable_And_Report()
        {
            var notifier = new RecordingNotifier();
            var condition = new TestCondition(notifier, LocalizedText.Null);

            // A new condition starts disabled with a Quality that is not Good. Disabling it again,
            // or enabling it twice, throws BadInvalidState, and toggling reports nothing.
            Assert.False(condition.EnabledState.IdValue);
            Assert.Equal("Disabled", condition.EnabledState.Value.Text);
            Assert.Equal(new Status(0x809B0000u), condition.Quality.Value);
            AssertStatus(BadInvalidState, condition.Disable);
            condition.Enable();
            Assert.Equal("Enabled", condition.EnabledState.Value.Text);
            AssertStatus(BadInvalidState, condition.Enable);
            condition.Disable();
            Assert.False(condition.EnabledState.IdValue);
            Assert.Empty(notifier.Events);

            // Each change to Quality, LastSeverity, Comment or the registered Extra reports the
            // condition itself, four reports in all, without running OnReportEvent.
            condition.Quality.Value = Status.Good;
            Assert.Same(condition, Assert.Single(notifier.Events));
            condition.LastSeverity.Value = 300;
            condition.Comment.Value = "checked";
            condition.Extra.Value = 7;
            Assert.Equal(4, notifier.Events.Count);
            Assert.Equal(0, condition.ReportHookRuns);

            // An explicit report fills the shared null message with the source name and runs the
            // hook once.
            condition.SourceName = "Pump 1";
            condition.Report();
            Assert.Equal("Pump 1", condition.Message.Text);
            Assert.Equal(1, condition.ReportHookRuns);
            Assert.Equal(5, notifier.Events.Count);
        }

        [Fact]
        public void J07_Conditions_Report_Edges()
        {
            // A null notifier is rejected when the condition is constructed.
            Assert.Throws<ArgumentNullException>(() => new TestCondition(null, LocalizedText.Null));

            // Only the shared LocalizedText.Null is replaced, not a given message.
            var notifier = new RecordingNotifier();
            var condition = new TestCondition(notifier, "Overheat");
            condition.SourceName = "Pump 1";
            condition.Report();
            Assert.Equal("Overheat", condition.Message.Text);

            // Disposing detaches the observed variables from the notifier.
            condition.Dispose();
            // After Dispose, changes to base and registered variables report nothing. The single
            // event comes from the earlier Report.
            condition.Quality.Value = Status.Good;
            condition.Extra.Value = 1;
            Assert.Single(notifier.Events);
        }

        [Fact]
        public void J08_Acknowledge_And_Confirm()
        {
            var notifier = new RecordingNotifier();
            var condition = new TestAckCondition(notifier);
            // Flipping one bit in the last EventId byte yields an id that must not match.
            byte[] wrong = (byte[])condition.EventId.Clone();
            wrong[15] ^= 1;

            Assert.Equal("Unacknowledged", condition.AckedState.Value.Text);
            Assert.Equal("Unconfirmed", condition.ConfirmedState.Value.Text);
            // Wrong ids, including a 4-byte one, throw BadEventIdUnknown and change neither state
            // nor events.
            AssertStatus(Status.BadEventIdUnknown, () => condition.Acknowledge(wrong, "no"));
            AssertStatus(Status.BadEventIdUnknown, () => condition.Confirm(new byte[4], "no"));
            Assert.False(condition.AckedState.IdValue);
            Assert.Empty(notifier.Events);

            // A separate copy of the id is accepted, so ids are compared by content. Acknowledging
            // stores the comment and reports once, a repeat throws BadConditionBranchAlreadyAcked,
            // and ConfirmedState stays false.
            condition.Acknowledge((byte[])condition.EventId.Clone(), "seen");
            Assert.Equal("Acknowledged", condition.AckedState.Value.Text);
            Assert.Equal("seen", condition.Comment.Value.Text);
            Assert.Single(notifier.Events);
            AssertStatus(Status.BadConditionBranchAlreadyAcked, () => condition.Acknowledge(condition.EventId, "again"));
            Assert.False(condition.ConfirmedState.IdValue);

            // Confirm follows the same pattern: it overwrites the comment, adds a second event and
            // refuses a repeat.
            condition.Confirm(condition.EventId, "fixed");
            Assert.Equal("Confirmed", condition.ConfirmedState.Value.Text);
            Assert.Equal("fixed", condition.Comment.Value.Text);
            Assert.Equal(2, notifier.Events.Count);
            AssertStatus(Status.BadConditionBranchAlreadyConfirmed, () => condition.Confirm(condition.EventId, "again"));
        }
    }
}
