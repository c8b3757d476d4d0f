/*
 * Holds the shared state of a partial XNA Game class: per-player option values, lives, statistics
 * text and gamepad snapshots, together with window and audio setup. The constructor fixes the back
 * buffer size, the content root and the gamer services component before the framework runs
 * anything. Initialize then loads the XACT audio engine, its sound and wave banks and the Music
 * and Effect categories, and finally hands control to base.Initialize. The four P1 to P4 field
 * groups repeat the same defaults for each player.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Color_I
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>

    public partial class Version_3 : Microsoft.Xna.Framework.Game
    {
        float AlphaStar = 1;
        float NbWaves = 5;
        float TimeWaves = 5;
        string vueTempsJeu = "";
        string NameJoueur1 = "";
        string NameJoueur2 = "";
        string NameJoueur3 = "";
        string NameJoueur4 = "";
        float Multiplicateur = 1;
        float NbEnemi = 10;
        string VueNamePerdu = "";
        float SurvieMemoire = -5;
        float changeHTPMode = 1;
        Color CouleurName = new Color( 0, 0, 0 );
        float AlphaName = 1f;
        float ScaleName = 0.5f;
        float vuemaxNiveau = 1;
        float Effectmax = 1;
        float creaEffect2 = 1;
        float creaEffect3 = 2;
        float creaEffect4 = 3;
        float creaEffect5 = 4;
        float creaEffect6 = 5;
        float creaEffect7 = 6;
        float creaEffect8 = 7;
        /// <summary>
        /// Each of the four players starts with 10 lives.
        /// </summary>
        float nbVieP1 = 10;
        float nbVieP2 = 10;
        float nbVieP3 = 10;
        float nbVieP4 = 10;
        float testBonusSuite = 1;
        float viesupr = 1;
        float okRalenti = 1;
        float multMult = 1;
        float multBonus = 1;
        float chronoStart = 1;
        float SlowPause = 1;
        float Multipli = 1;
        float TotalStarFont = 1;
        float chronoLevel = 100;
        float musicVolume = 1;
        float effectVolume = 1;
        float musicVolumeMult = 1;
        float effectVolumeMult = 1;
        float scoreDiff = 1;
        float changeHTPBonus = 1;
        float changeHTPMalus = 1;
        float changeHTPPlay = 1;
        float P1TotalMiss = 0;
        float P1TotalBad = 0;
        /// <summary>
        /// Player 1's speed, volume and colour defaults copy the shared vitJoueur, volEffect,
        /// volMusic, OptionRed and OptionBlue values, and players 2 to 4 repeat the same numbers.
        /// </summary>
        float P1vitJoueur = 15;
        float P1volEffect = 10;
        float P1volMusic = 10;
        float P1OptionRed = 255;
        float P1OptionBlue = 240;
        float P1testCurseur = 658;
        float P2TotalMiss = 0;
        float P2TotalBad = 0;
        float P2vitJoueur = 15;
        float P2volEffect = 10;
        float P2volMusic = 10;
        float P2OptionRed = 255;
        float P2OptionBlue = 240;
        float P2testCurseur = 658;
        float P3TotalMiss = 0;
        float P3TotalBad = 0;
        float P3vitJoueur = 15;
        float P3volEffect = 10;
        float P3volMusic = 10;
        float P3OptionRed = 255;
        float P3OptionBlue = 240;
        float P3testCurseur = 658;
        float P4TotalMiss = 0;
        float P4TotalBad = 0;
        float P4vitJoueur = 15;
        float P4volEffect = 10;
        float P4volMusic = 10;
        float P4OptionRed = 255;
        float P4OptionBlue = 240;
        float P4testCurseur = 658;
        string vueStatnameP1 = "";
        string vueStatnameP2 = "";
        string vueStatnameP3 = "";
        string vueStatnameP4 = "";
        /// <summary>
        /// The concatenation produces the text "0 h 0 ' 0 ''", so each time display starts at zero
        /// hours, minutes and seconds.
        /// </summary>
        string vueTempsP1 = "" + 0 + " h " + 0 + " ' " + 0 + " ''";
        string vueTempsP2 = "" + 0 + " h " + 0 + " ' " + 0 + " ''";
        string vueTempsP3 = "" + 0 + " h " + 0 + " ' " + 0 + " ''";
        string vueTempsP4 = "" + 0 + " h " + 0 + " ' " + 0 + " ''";
        /// <summary>
        /// This concatenation yields "0min0sec" as the starting total-time text.
        /// </summary>
        string vueTotalTempsP1 = "" + 0 + "min" + 0 + "sec";
        string vueTotalTempsP2 = "" + 0 + "min" + 0 + "sec";
        string vueTotalTempsP3 = "" + 0 + "min" + 0 + "sec";
        string vueTotalTempsP4 = "" + 0 + "min" + 0 + "sec";
        float maxNiveau = 1;
        string vueMultinameP1 = "";
        string vueMultinameP2 = "";
        string vueMultinameP3 = "";
        string vueMultinameP4 = "";
        float vitJoueur = 15;
        float volEffect = 10;
        float volMusic = 10;
        float volEffectMult = 10;
        float volMusicMult = 10;
        float OptionRed = 255;
        float OptionBlue = 240;
        float starfontRed = 255;
        float starfontBlue = 240;
        float testCurseur = 658;
        bool upWaves = true;
        bool MemoDevice1 = true;
        bool MemoDevice2 = true;
        bool MemoDevice3 = true;
        bool MemoDevice4 = true;
        bool connectDevice1 = true;
        bool connectDevice2 = true;
        bool connectDevice3 = true;
        bool connectDevice4 = true;
        bool aliveMulti = true;
        bool starfontnum = true;
        bool startLangue = true;
        bool PlayerProfil = true;


        // Variables
        Random random = new Random();
        /// <summary>
        /// Each snapshot is read when the game object is constructed, so it already holds a pad
        /// state before the first update runs.
        /// </summary>
        GamePadState oldState1 = GamePad.GetState(PlayerIndex.One);
        GamePadState oldState2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState oldState3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState oldState4 = GamePad.GetState(PlayerIndex.Four);
        float controlPlayer = 1;
        float Player1 = 4;
        float Player2 = 4;
        float Player3 = 4;
        float Player4 = 4;
        // Save
        int SaveRed = 255;
        int SaveBlue = 240;
        int SaveEffect = 10;
        int SaveMusic = 10;
        int SaveVit = 16;
        /// <summary>
        /// Both request flags start as true.
        /// </summary>
        bool GameLoadRequested = true;
        bool GameSaveRequested = true;

        public Version_3()
            : base()
        {
            // Init du background (px)
            graphics = new GraphicsDeviceManager(this);
            // The 1280 by 720 size is only a preference, which the GraphicsDeviceManager applies
            // when it creates the device.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            Content.RootDirectory = "Content";
            // Info
            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));
            // With a fixed time step, XNA calls Update at the TargetElapsedTime interval, which
            // defaults to 60 times per second.
            IsFixedTimeStep = true;
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // The XACT settings file is opened by a path relative to the working directory rather
            // than through the Content manager. The engine has to exist first because both banks
            // are built from it.
            engine = new AudioEngine("Content\\Sound\\ChangeSoundVolume.xgs");
            soundBank = new SoundBank(engine, "Content\\Sound\\Sound Bank.xsb");
            waveBank = new WaveBank(engine, "Content\\Sound\\Wave Bank.xwb");
            
            //Cues
            // Pour créer un objet choix de catégorie:
            musicCategory = engine.GetCategory("Music");
            // Fetching the Music and Effect categories lets all cues in each group have their
            // volume set as one unit.
            EffectCategory = engine.GetCategory("Effect");
            // base.Initialize initializes the registered components, the gamer services one
            // included, and then calls LoadContent, so the audio objects are ready before any
            // content loads.
            base.Initialize();
        }

        
    }
}
