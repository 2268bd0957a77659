/*
 * Exercises App's static state. It covers the server clock set from a seconds value, the
 * local-midnight today and Monday derived from it, an asynchronous screenshot written as PNG, and
 * server lists built from IData records. The tests share FrameLoop and the current culture, and
 * the server time test puts the culture and the clock back when it ends.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using TordeZo;
using UnityEngine;
using VelbeRex.CYTERIA;
using Xunit;

namespace VelbeRex.Tests
{
    public class AppTests
    {
        /// <summary>
        /// Converts local time to seconds through Utils.GetTimeInMillis, the scale that
        /// SetServerTime receives here, so the expected values use the same conversion.
        /// </summary>
        static double Seconds(DateTime local)
        {
            return Utils.GetTimeInMillis(local) / 1000.0;
        }

        [Fact]
        public void ServerTimeFollowsTheClockFromTheTimeSetWithTodayAndMondayAtLocalMidnight()
        {
            // A Wednesday afternoon, months away from the local clock.
            long wednesday = (long)Seconds(new DateTime(2024, 5, 15, 14, 35, 20, DateTimeKind.Local));
            App.SetServerTime(wednesday);
            double first = App.GetServerTime();
            // The cast to long drops the milliseconds, so the read is never below the value set;
            // the 1.5 s margin covers the time between setting and reading.
            Assert.InRange(first, wednesday, wednesday + 1.5);
            // It moves with the local clock: the two stay a fixed offset apart (the two reads of the
            // clock may fall a scheduling pause apart).
            double offset = first - Utils.CurrentTimeMillis() / 1000.0;
            Assert.InRange(App.GetServerTime() - Utils.CurrentTimeMillis() / 1000.0, offset - 0.5, offset + 0.5);

            Assert.Equal(Seconds(new DateTime(2024, 5, 15, 0, 0, 0, DateTimeKind.Local)), App.GetTodayTime());
            // Monday of that week: 15 May is a Wednesday, so two days back gives the 13th.
            Assert.Equal(Seconds(new DateTime(2024, 5, 13, 0, 0, 0, DateTimeKind.Local)), App.GetMondayTime());

            // Sunday closes the week: its Monday is six days before.
            App.SetServerTime((long)Seconds(new DateTime(2024, 5, 19, 9, 0, 0, DateTimeKind.Local)));
            Assert.Equal(Seconds(new DateTime(2024, 5, 13, 0, 0, 0, DateTimeKind.Local)), App.GetMondayTime());

            // The same on a device whose culture puts the day first.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                App.SetServerTime(wednesday);
                Assert.Equal(Seconds(new DateTime(2024, 5, 15, 0, 0, 0, DateTimeKind.Local)), App.GetTodayTime());
                Assert.Equal(Seconds(new DateTime(2024, 5, 13, 0, 0, 0, DateTimeKind.Local)), App.GetMondayTime());
            }
            finally
            {
                // CurrentCulture is shared by later code on this thread, so it is restored even
                // when an assertion fails.
                CultureInfo.CurrentCulture = culture;
            }
            // Sets the server clock back to the local time so later tests do not inherit the May
            // 2024 offset.
            App.SetServerTime(Utils.CurrentTime());
        }

        [Fact]
        public void CaptureScreenshotWritesAPngOfTheRectToThePath()
        {
            // The capture's callback has run after one frame of a freshly reset loop, as the
            // assertion on done shows.
            FrameLoop.Reset();
            string path = Path.Combine(Path.GetTempPath(), "VelbeRexTests-" + Guid.NewGuid().ToString("N") + ".png");
            // A file already at the path must be replaced, since its first eight bytes must become
            // the PNG signature.
            File.WriteAllText(path, "an older file");
            try
            {
                bool done = false;
                App.CaptureScreenshot(path, new Rect(10, 20, 64.5f, 32), () => done = true);
                FrameLoop.RunFrame();
                Assert.True(done);
                byte[] png = File.ReadAllBytes(path);
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A }, png[..8]);
                // Bytes 16 to 23 hold IHDR's big-endian width and height; the rect's 64.5 width
                // comes out as 64.
                Assert.Equal(new byte[] { 0, 0, 0, 64, 0, 0, 0, 32 }, png[16..24]);   // IHDR width, height
            }
            finally
            {
                File.Delete(path);
            }
        }

        static Data Item(string key, string value)
        {
            var data = new Data();
            data.Set(key, value);
            return data;
        }

        [Fact]
        public void ServerListsKeepTheFirstOfAnIdAndOnlyOwnServersInTheListInTheirOrder()
        {
            var servers = new List<IData> { Item("id", "1"), Item("id", "2"), Item("id", "3"), Item("id", "2") };
            var mine = new List<IData> { Item("Value", "3"), Item("Value", "9"), Item("Value", ""), Item("Value", "1") };
            // Id 2 keeps its first record. Own servers with ids not in the list (9) or empty are
            // dropped, and the rest keep the second list's order, so 3 comes before 1.
            App.InitServerList(servers, mine);
            Assert.Equal(new[] { "1", "2", "3" }, App.ServersList);
            Assert.Same(servers[1], App.ServersData["2"]);
            Assert.Equal(new[] { "3", "1" }, App.MyServersList);

            Assert.True(App.EnterServer("2"));
            Assert.Same(servers[1], App.ServerConfig);
        }
    }
}
