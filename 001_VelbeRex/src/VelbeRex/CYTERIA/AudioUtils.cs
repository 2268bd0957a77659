/*
 * Packs audio samples into a smaller byte form and back, and trims quiet samples from both ends.
 * SamplesToBytes keeps every compressRate-th float, scales it to a 16-bit integer and hands the
 * bytes to Utils.Compress. BytesToSamples reverses this through Utils.Decompress and fills the
 * dropped slots by linear interpolation. CreateClipByData decodes with the default rate, so data
 * meant for it must be encoded with the default rate too.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TordeZo;
using System.Linq;

namespace VelbeRex.CYTERIA {
    public static class AudioUtils {
        const int RescaleFactor = 32767; //to convert float to Int16

        //https://stackoverflow.com/questions/32079592/how-to-convert-array-of-bytes-from-short-bytes-for-example-int16-to-float-a
        public static byte[] SamplesToBytes(float[] samples, int compressRate = 2) {
            // Integer division drops any tail shorter than compressRate: with 10 samples and rate
            // 2, samples 0, 2, 4, 6 and 8 are kept.
            short[] intData = new short[samples.Length / compressRate];
            byte[] bytesData = new byte[intData.Length * 2];
            for (int i = 0; i < intData.Length; i++) {
                //to convert float to Int16
                intData[i] = (short) (samples[i * compressRate] * RescaleFactor);
                byte[] byteArr = new byte[2];
                byteArr = BitConverter.GetBytes(intData[i]);
                byteArr.CopyTo(bytesData, i * 2);
            }
            return Utils.Compress(bytesData);
        }

        public static float[] BytesToSamples(byte[] inData, int compressRate = 2) {
            byte[] bytes = Utils.Decompress(inData);
            float[] samples = new float[(bytes.Length / 2) * compressRate];
            // The i + 1 < j test ignores a trailing odd byte.
            for (int i = 0, j = bytes.Length; i + 1 < j; i += 2) {
                //convert to float
                float sample = BitConverter.ToInt16(bytes, i) / (float) RescaleFactor;
                //compression
                int outI = ((i / 2) * compressRate);
                for (int k = 0; k < compressRate; k ++) {
                    //also need interpolate the lost data
                    float v = sample;
                    // The first pair has no earlier sample, so its whole group is filled flat, and
                    // the last slot of every group always holds the received sample exactly.
                    if (compressRate > 1 && i > 0 && k < compressRate -1) {
                        // pi, the slot just before this group, is the last slot of the previous
                        // group: the previous received sample.
                        int pi = outI - 1;
                        // With rate 2, previous 0.2 and current 0.6, slot outI gets 0.2 + 0.4 * 1
                        // / 2 = 0.4 and slot outI + 1 gets 0.6.
                        v = samples[pi] + (sample - samples[pi]) * (k + 1) / compressRate;
                    }
                    samples[outI + k] = v;
                }
            }
            return samples;
        }

        public static float[] TrimSilence(AudioClip clip, float min = 0f) {
            float[] samples = new float[clip.samples];
            clip.GetData(samples, 0);
            return TrimSilence(new List<float>(samples), min, clip.channels, clip.frequency);
        }

        public static float[] TrimSilence(List<float> samples, float min, int channels, int hz) {
            int i, j = samples.Count, to = j - 1;
            // Stopping at to means a list with no sample above min still keeps its last element.
            for (i = 0; i < to; i ++) {
                if (Mathf.Abs(samples[i]) > min) {
                    break;
                }
            }
            samples.RemoveRange(0, i);
            j = samples.Count;
            if (j > 1) {
                i = j - 1;
                // The backward scan stops at index 0, so at least one sample is kept; an empty
                // list skips this block and returns empty.
                for (; i > 0; i--) {
                    if (Mathf.Abs(samples[i]) > min) {
                        break;
                    }
                }
                samples.RemoveRange(i + 1, j - i - 1);
            }
            return samples.ToArray<float>();
        }

        public static AudioClip CreateClipByData(byte[] inData, int channels, int hz) {
            float[] samples = BytesToSamples(inData);
            AudioClip clip = AudioClip.Create("TempClip", samples.Length, channels, hz, false);
            clip.SetData(samples.ToArray<float>(), 0);
            return clip;
        }
    }


}
