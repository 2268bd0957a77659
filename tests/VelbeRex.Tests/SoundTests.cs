/*
 * Drives the SoundManager and its helpers through FrameLoop frames. It covers background music
 * that loops, cross-fades, pauses and stops, and pooled sound effects and one-shot sounds. It also
 * covers a GameSoundSource and a toggle's sound, the sample conversions in AudioUtils, and the
 * microphone panel worked by notifications. Each test that needs the scene first rebuilds it with
 * StartHelper.StartScene, then calls the code under test and runs frames with Run before checking,
 * since fades, pool returns and queued notifications only take effect as frames pass. Files and
 * device lists a test changes are put back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using TordeZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using VelbeRex.CYTERIA;
using VelbeRex.CYTERIA.UI;
using Xunit;

namespace VelbeRex.Tests
{
    public class SoundTests
    {
        // The start-up's music, shipped as a placeholder: 1 second at 44100 Hz.
        const string Start = "Built-In/Sounds/Start";
        // A second track, written for a test and removed after it.
        const string Crowd = "VelbeRexTests/Sounds/Crowd";

        /// <summary>
        /// Turns seconds into frames at 30 per second, rounded to the nearest whole frame: 2 s runs
        /// 60 frames, and 0.25 s runs 8 because 7.5 rounds to 8. How much time each frame stands
        /// for is up to FrameLoop.RunFrame.
        /// </summary>
        static void Run(float seconds)
        {
            for (int i = 0; i < Mathf.RoundToInt(seconds * 30); i++)
            {
                FrameLoop.RunFrame();
            }
        }

        /// <summary>
        /// Puts an empty Crowd.ogg under Resources/VelbeRexTests/Sounds so the Crowd path has a
        /// file behind it, runs the test, and removes the files even when the test throws.
        /// </summary>
        static void WithCrowdClip(Action test)
        {
            string dir = Application.dataPath + "/Resources/VelbeRexTests";
            // Read before any folder is made. It is true only if this call creates VelbeRexTests;
            // then the whole folder is removed afterwards. Otherwise only its Sounds folder goes,
            // and anything else already in VelbeRexTests stays.
            bool made = !Directory.Exists(dir);
            Directory.CreateDirectory(dir + "/Sounds");
            File.WriteAllBytes(dir + "/Sounds/Crowd.ogg", new byte[0]);
            try
            {
                test();
            }
            finally
            {
                Directory.Delete(made ? dir : dir + "/Sounds", true);
            }
        }

        [Fact]
        public void BackgroundMusicLoopsFadesIntoTheNextTrackPausesAndStops()
        {
            WithCrowdClip(() =>
            {
                StartHelper.StartScene();
                SoundManager sound = SingletonMono<SoundManager>.Instance;
                AudioSource music = sound.Audio;
                sound.PlayBackSound(Start);
                // The clip lasts 1 s, so after 2 s it is still playing only because the source
                // loops.
                Run(2f);
                Assert.Equal("Start", music.clip.name);
                Assert.True(music.isPlaying && music.loop);
                Assert.Equal(1f, music.volume, 3);

                // The old track fades out, then the new one comes in and fades up.
                sound.PlayBackSound(Crowd);
                // A quarter second (8 frames) in, the old clip is still set and its volume lies
                // between the ends, so the switch is partway through the fade-out.
                Run(0.25f);
                Assert.Equal("Start", music.clip.name);
                Assert.InRange(music.volume, 0.05f, 0.95f);
                // At 0.75 s in total the Crowd clip has taken its place and is partway up.
                Run(0.5f);
                Assert.Equal("Crowd", music.clip.name);
                Assert.True(music.isPlaying);
                Assert.InRange(music.volume, 0.05f, 0.95f);
                // By 1.25 s the fade-up has reached full volume, checked to three decimal places.
                Run(0.5f);
                Assert.Equal(1f, music.volume, 3);

                sound.PauseBackSound();
                // Half a second is allowed after the pause before the source is checked as
                // stopped.
                Run(0.5f);
                Assert.False(music.isPlaying);
                // Called without a path, PlayBackSound resumes the paused track, and the check
                // follows with no frames in between.
                sound.PlayBackSound();
                Assert.True(music.isPlaying);
                // Stopping clears the music source's clip, not only its playing state.
                sound.StopBackSound();
                Assert.Null(music.clip);
            });
        }

        [Fact]
        public void SoundEffectsUsePooledSourcesThatReturnAtTheClipsEnd()
        {
            StartHelper.StartScene();
            SoundManager sound = SingletonMono<SoundManager>.Instance;
            int done = 0;
            // Two plays while the first is still sounding must take two different pooled objects.
            // Only the first passes a completion callback.
            SoundSource first = sound.Play(Start, () => done++);
            SoundSource second = sound.Play(Start);
            Assert.NotSame(first.gameObject, second.gameObject);
            Assert.True(first.audioSource.isPlaying);
            // Pooled sources hang under the SoundManager's own transform.
            Assert.Same(sound.transform, first.transform.parent);
            // 2.5 s is well past the 1 s clip: by then the callback has run exactly once and the
            // source is deactivated, which puts it back in the pool.
            Run(2.5f);
            Assert.Equal(1, done);
            Assert.False(first.gameObject.activeInHierarchy);

            // A source back in the pool is taken again.
            SoundSource again = sound.Play(Start);
            // Either freed object may be handed out; the test only requires that one of the two is
            // reused.
            Assert.Contains(again.gameObject, new[] { first.gameObject, second.gameObject });
            Assert.True(again.gameObject.activeInHierarchy && again.audioSource.isPlaying);

            // PlayAtPoint makes a separate object, found by the name SoundManager publishes and
            // placed at the given point.
            sound.PlayAtPoint(Start, new Vector3(1, 2, 3));
            GameObject oneShot = GameObject.Find(SoundManager.OneShotAudioName);
            Assert.Equal(new Vector3(1, 2, 3), oneShot.transform.position);
            Assert.True(oneShot.GetComponent<AudioSource>().isPlaying);
            Run(1.2f);
            // Unity's overloaded == reports a destroyed object as null where Assert.Null would
            // not, so this checks that the one-shot object is destroyed after 1.2 s.
            Assert.True(oneShot == null);
        }

        [Fact]
        public void GameSoundSourceAndToggleEventTriggerPlayTheirSound()
        {
            StartHelper.StartScene();
            SoundManager sound = SingletonMono<SoundManager>.Instance;
            var source = new GameObject("Kick").AddComponent<GameSoundSource>();
            int done = 0;
            source.AddListener(SoundSource.OnComplete, e => done++);
            // 4410 samples at 44100 Hz make a 0.1 s clip, so 1.5 s of frames leaves time for
            // exactly one completion.
            source.Play(AudioClip.Create("Kick", 4410, 1, 44100, false), 0.8f);
            Assert.True(source.audioSource.isPlaying);
            Assert.Equal(0.8f, source.audioSource.volume);
            Run(1.5f);
            Assert.Equal(1, done);

            var go = new GameObject("SoundToggle");
            var toggle = go.AddComponent<Toggle>();
            var trigger = go.AddComponent<ToggleEventTrigger>();
            // The test itself hooks the sound to onChecked. The 0.2 s run before the toggle
            // changes shows that nothing plays until it is checked.
            trigger.onChecked.AddListener(() => trigger.PlaySound(Start));
            Run(0.2f);
            Assert.Empty(sound.GetComponentsInChildren<SoundSource>());
            toggle.isOn = true;
            Run(0.2f);
            // Single requires exactly one source under the SoundManager, so the trigger's sound
            // came from the manager's pool once.
            Assert.True(sound.GetComponentsInChildren<SoundSource>().Single().audioSource.isPlaying);
        }

        [Fact]
        public void AudioUtilsRoundTripSamplesTrimSilenceAndMakeClips()
        {
            // A ramp comes back as the same ramp one sample late: every other sample is sent and
            // the gaps are filled in a line.
            float[] ramp = Enumerable.Range(0, 100).Select(i => i / 200f).ToArray();
            // The same second argument is passed both ways, and the round trip keeps the count of
            // 100 samples.
            float[] back = AudioUtils.BytesToSamples(AudioUtils.SamplesToBytes(ramp, 2), 2);
            Assert.Equal(100, back.Length);
            // Starts at 1 because back[0] has no earlier ramp sample to match.
            for (int i = 1; i < 100; i++)
            {
                Assert.Equal(ramp[i - 1], back[i], 3);
            }

            AudioClip clip = AudioClip.Create("Voice", 8, 1, 8000, false);
            // Two leading and three trailing zeros surround 0.25, 0, -0.5. Trimming drops only the
            // outer silence and keeps the zero between the two sounds.
            clip.SetData(new[] { 0f, 0f, 0.25f, 0f, -0.5f, 0f, 0f, 0f }, 0);
            Assert.Equal(new[] { 0.25f, 0f, -0.5f }, AudioUtils.TrimSilence(clip));

            byte[] bytes = AudioUtils.SamplesToBytes(ramp);
            AudioClip made = AudioUtils.CreateClipByData(bytes, 1, 8000);
            var data = new float[made.samples];
            made.GetData(data, 0);
            // Compared with the decoded bytes, not the ramp, so the check is that the clip holds
            // exactly what BytesToSamples gives for the same bytes.
            Assert.Equal(AudioUtils.BytesToSamples(bytes), data);
            Assert.Equal(8000, made.frequency);
        }

        [Fact]
        public void MicNotificationsRecordPlayBackHandTheClipOnAndSetTheLabel()
        {
            StartHelper.StartScene();
            var popups = SingletonMono<PopupManager>.Instance;
            var ui = Singleton<TordeZo.UIManager>.Instance;
            IFacade facade = Facade.Instance;
            // Saved so the finally block can restore the device list whatever happens in between.
            string[] devices = Microphone.devices;
            try
            {
                // No device: the panel shows the toast.
                Microphone.devices = new string[0];
                popups.ShowMicphone();
                Run(0.5f);
                var toast = (ViewMediator)ui.GetMediator(ToastMediator.Name);
                Text message = toast.ViewObject.transform.Find("Panel/Message").GetComponent<Text>();
                Assert.True(message.gameObject.activeInHierarchy);
                // The toast's message is the localized Chat.MicrophoneNotFound text, looked up the
                // same way the panel does.
                Assert.Equal(LanguageManager.Instance.Get("Chat.MicrophoneNotFound"), message.text);
                popups.CloseMicphone();
                Run(0.5f);

                Microphone.devices = devices;
                popups.ShowMicphone();
                Run(0.5f);
                var panel = (ViewMediator)ui.GetMediator(MicphoneMediator.Name);
                Transform view = panel.ViewObject.transform;
                Micphone mic = view.Find("Panel/Micphone").GetComponent<Micphone>();
                facade.SendNotification(MicphoneNoti.SetLabel, "Hold to talk");
                facade.SendNotification(MicphoneNoti.StartRecord);
                Run(1f);
                // The label comes back through LanguageManager.DealArabic, so the expected text
                // goes through it too.
                Assert.Equal(LanguageManager.Instance.DealArabic("Hold to talk", null), view.Find("Panel/Text").GetComponent<Text>().text);
                Assert.True(Microphone.IsRecording(null));
                Assert.True(mic.audioSource.isPlaying && mic.audioSource.mute);  // played unheard while recording
                Assert.InRange(view.Find("Panel/SliderVol").GetComponent<Slider>().value, 0.9f, 1f);

                // Stop and play are sent back to back, and 0.1 s of frames delivers both.
                facade.SendNotification(MicphoneNoti.StopRecord);
                facade.SendNotification(MicphoneNoti.PlayRecord);
                Run(0.1f);
                Assert.False(Microphone.IsRecording(null));
                Assert.InRange(mic.length, 0.9f, 1.1f);
                Assert.True(mic.audioSource.isPlaying && !mic.audioSource.mute);

                byte[] bytes = null;
                float length = 0;
                IData text = null;
                // Each callback is cast to a delegate type because a lambda has no type of its own
                // to pass as an object body. The cast fixes the type the handler receives.
                facade.SendNotification(MicphoneNoti.GetClipBytes, (UnityAction<byte[], float>)((b, l) => { bytes = b; length = l; }));
                facade.SendNotification(MicphoneNoti.GetClipString, (UnityAction<IData>)(d => text = d));
                Run(0.1f);
                Assert.Equal(mic.length, length);
                // The recorded second without the silence after it, every other sample sent.
                Assert.InRange(AudioUtils.BytesToSamples(bytes).Length, 0.9f * mic.sampleRate, 1.1f * mic.sampleRate);
                // The string form carries the same bytes as Base64 under content and the same
                // length under length.
                Assert.Equal(Convert.ToBase64String(bytes), ((Data)text).GetString("content"));
                Assert.Equal(mic.length, ((Data)text).GetFloat("length"));

                popups.CloseMicphone();
                Run(0.5f);
                Assert.False(view.gameObject.activeInHierarchy);
            }
            finally
            {
                Microphone.devices = devices;
                // Both mediators are destroyed so a later test opens them afresh.
                ui.DestroyMediator(MicphoneMediator.Name);
                ui.DestroyMediator(ToastMediator.Name);
            }
        }
    }
}
