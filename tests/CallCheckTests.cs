/*
 * xUnit tests that start Form1 on a four-contact log through StartTests.StartWithLog, type into
 * its controls and move focus, then check the possible-dupe label, the dupe label, the
 * earlier-contacts list and what TCP clients on local port 1100 receive.
 */
using System.IO;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace ZalleDor.Tests
{
    public class CallCheckTests
    {
        /// <summary>
        /// K1ABC appears twice, on 20 and 40, so one call has two earlier contacts.
        /// </summary>
        private static readonly string[] Log = { "K1ABC 20 CW CT 1 5", "W2XYZ 40 CW ENY 2 R5", "DL1AA 40 PH GERMANY 3 9", "K1ABC 40 CW CT 4 8" };

        [Fact]
        public void TypingACallListsPossibleDupes()
        {
            using (Form1 form = StartTests.StartWithLog(Log))
            {
                // "K1" begins both K1ABC entries, and each match is followed by a space.
                form.txtEntryCall.Text = "K1";
                Assert.Equal("K1ABC K1ABC ", form.lblPossibleDuplicates.Text);
                // "1A" begins no call, so nothing shows until chkAnyPortion lets "1AB" match
                // inside K1ABC.
                form.txtEntryCall.Text = "1A";
                Assert.Equal("", form.lblPossibleDuplicates.Text);
                form.chkAnyPortion.Checked = true;
                form.txtEntryCall.Text = "1AB";
                Assert.Equal("K1ABC K1ABC ", form.lblPossibleDuplicates.Text);
            }
        }

        /// <summary>
        /// Focusing the call field and then the search field makes the call field lose focus, which
        /// runs its Leave handler.
        /// </summary>
        private static string LeaveCallField(Form1 form, string call)
        {
            form.txtEntryCall.Text = call;
            form.txtEntryCall.Focus();
            form.txtEntrySearch.Focus();
            return form.lblDupe.Text;
        }

        [Fact]
        public void LeavingTheCallFieldShowsTheDupeAndEarlierContacts()
        {
            using (Form1 form = StartTests.StartWithLog(Log))
            {
                Assert.Equal("Duplicate!  K1ABC at 12/10 14:05 on 20 CW\r\nRec# 1\r\nReceived Serial 5, Sent Serial 1", LeaveCallField(form, "K1ABC"));
                Assert.Equal(new[] { "K1ABC", "K1ABC" }, StartTests.Calls(form.listViewPrevious));
                Assert.Equal("Duplicate!  W2XYZ at 12/10 14:05 on 40 CW\r\nRec# 2\r\nSent Serial 2", LeaveCallField(form, "W2XYZ"));
                // A call not in the log leaves both the dupe label and the earlier list empty.
                Assert.Equal("", LeaveCallField(form, "N0NE"));
                Assert.Empty(form.listViewPrevious.Items);
            }
        }

        [Fact]
        public void SearchListsPartialAndSeveralCallMatches()
        {
            using (Form1 form = StartTests.StartWithLog(Log))
            {
                form.txtEntrySearch.Text = "1A";
                form.btnSearch.PerformClick();
                // A partial search lists every call holding "1A", in log order.
                Assert.Equal(new[] { "K1ABC", "DL1AA", "K1ABC" }, StartTests.Calls(form.listViewPrevious));
                form.txtEntrySearch.Text = "W2XYZ DL1AA K1";
                form.btnSearch.PerformClick();
                // "K1" lists nothing here, so with several words each one must be a whole call.
                Assert.Equal(new[] { "DL1AA", "W2XYZ" }, StartTests.Calls(form.listViewPrevious));
            }
        }

        [Fact]
        public void DupeIsSentToEveryConnectedApiClient()
        {
            using (Form1 form = StartTests.StartWithLog(Log))
            using (TcpClient gone = new TcpClient("127.0.0.1", 1100))
            using (TcpClient client = new TcpClient("127.0.0.1", 1100))
            {
                // Closing one client first checks that a client that has gone does not stop the
                // message reaching the other.
                gone.Close();
                System.Threading.Thread.Sleep(200);
                // The message carries the dupe label text; two leaves must send two copies back to
                // back.
                string expected = "<CMD><CALLTABDUPEEVENT><CALL>DL1AA</CALL><VALUE>" + LeaveCallField(form, "DL1AA") + "</VALUE></CMD>";
                System.Threading.Thread.Sleep(200);
                LeaveCallField(form, "DL1AA");
                // The buffer is exactly two messages long, and the timeout makes Read fail instead
                // of hanging if less arrives.
                byte[] received = new byte[2 * expected.Length];
                client.ReceiveTimeout = 5000;
                int count = 0;
                while (count < received.Length)
                {
                    count += client.GetStream().Read(received, count, received.Length - count);
                }
                Assert.Equal(expected + expected, Encoding.ASCII.GetString(received));
            }
        }
    }
}
