/*
 * Plays sound effects and one looping music track through MonoGame's SoundEffect. Get loads each
 * file once by path and caches it, including failures as null, so a missing file is tried only
 * once. PlayBGM replaces the current track unless the same type is already loaded and not stopped.
 * ChangeVolume and Update keep the track's volume equal to the stored music level. Sound-effect
 * volume is applied when each sound starts.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Audio;

namespace Maison
{
    public enum BGMType
    {
        Title,
        Main,
        Fight,
    }

    /// <summary>
    /// Sound effects and music, read on first use from Content/sound/NAME.wav and
    /// Content/bgm/NAME.wav beside the program. The game goes on silently where there is no sound
    /// device or file.
    /// </summary>
    public class SoundControl
    {
        private Dictionary<string, SoundEffect> effects = new Dictionary<string, SoundEffect>();
        private SoundEffectInstance bgm;
        private BGMType bgmType;
        private float bgmVolume = 1f;
        private float seVolume = 1f;

        private SoundEffect Get(string path)
        {
            SoundEffect effect;
            if (!effects.TryGetValue(path, out effect))
            {
                try
                {
                    effect = SoundEffect.FromFile(Path.Combine(System.AppContext.BaseDirectory, path));
                }
                catch (System.Exception)
                {
                    // A load failure is cached as null, so callers must check for null and the
                    // file is not tried again.
                    effect = null;
                }
                effects[path] = effect;
            }
            return effect;
        }

        public void PlaySE(string name)
        {
            SoundEffect effect = Get("Content/sound/" + name + ".wav");
            if (effect != null)
                effect.Play(seVolume, 0f, 0f);
        }

        public void PlayBGM(BGMType type)
        {
            // A paused track also counts as not stopped, so asking again for the same paused type
            // leaves it paused.
            if (bgm != null && bgmType == type && bgm.State != SoundState.Stopped)
                return;
            StopBGM();
            // The enum name becomes the file name, for example Content/bgm/Title.wav.
            SoundEffect music = Get("Content/bgm/" + type + ".wav");
            // The old track is already stopped here, so a missing file leaves the game without
            // music.
            if (music == null)
                return;
            bgmType = type;
            bgm = music.CreateInstance();
            bgm.IsLooped = true;
            bgm.Volume = bgmVolume;
            bgm.Play();
        }

        public void StopBGM()
        {
            if (bgm != null)
                bgm.Stop();
            bgm = null;
        }

        public void PauseBGM()
        {
            if (bgm != null)
                bgm.Pause();
        }

        public void ResumeBGM()
        {
            if (bgm != null)
                bgm.Resume();
        }

        public void ChangeVolume(float volume, bool isBgm)
        {
            if (isBgm)
            {
                bgmVolume = volume;
                if (bgm != null)
                    bgm.Volume = volume;
            }
            else
            {
                seVolume = volume;
            }
        }

        public BGMType? Playing
        {
            // Returns null while the track is paused, stopped or absent.
            get { return bgm != null && bgm.State == SoundState.Playing ? bgmType : (BGMType?)null; }
        }

        /// <summary>
        /// Keeps the music's volume in step with the setting each frame.
        /// </summary>
        public void Update()
        {
            if (bgm != null && bgm.Volume != bgmVolume)
                bgm.Volume = bgmVolume;
        }
    }
}
