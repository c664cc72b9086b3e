/*
 * Checks two helpers on their own: DebugManager's list of recent messages after a boot, and
 * MADUtils.CSVLoad on a TextAsset built in memory, which needs no boot.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class EngineTests
	{
		[Fact]
		public void DebugManagerKeepsTheFiveNewestMessagesNewestFirst()
		{
			Play.Boot(Play.NewPrefs(), "wait 0.1", "send DebugManager GetData one", "send DebugManager GetData two",
				"send DebugManager GetData three", "send DebugManager GetData four", "send DebugManager GetData five", "send DebugManager GetData six");

			string[] text = DebugManager.instance.DebugText;
			// Six messages sent, five kept: the newest, six, is first, two is fifth, and one is
			// dropped.
			Assert.EndsWith(") six", text[0]);
			Assert.EndsWith(") two", text[4]);
			Assert.DoesNotContain(text, t => t.EndsWith(") one"));
		}

		[Fact]
		public void CsvLoadSkipsTheHeaderRowAndSplitsFields()
		{
			var rows = new System.Collections.Generic.List<string[]>();
			// The header row ID,NAME is skipped, so the callback gets only the two data rows.
			MADUtils.CSVLoad(new TextAsset("ID,NAME\n1,Sword\n2,Bow"), row => rows.Add(row));

			Assert.Equal(new[] { "1", "2" }, rows.Select(r => r[0]));
			Assert.Equal("Bow", rows[1][1]);
		}
	}
}
