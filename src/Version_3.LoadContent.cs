/*
 * Loads every texture, font and GameObject the game draws, and sets their starting positions,
 * flags and timers. The menu layout hangs off one centre point taken from the preferred
 * back-buffer size. Player bars, side bars and corner slots are placed from the same width and
 * height. Several statements read fields set a few lines earlier, so the order matters. centre
 * comes before everything placed on it, Joueur1 and barreG before fontLevel, fontLevel before Rang
 * and Level, startFont before startNum, and barreD before Aide. Pooled sprites are built here as
 * fixed-size arrays, one GameObject per slot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Color_I
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Version_3 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Runs once when the XNA Game initialises, after the graphics device exists, so every
        /// field it fills is ready before the first Update or Draw. Asset names are relative to
        /// Content.RootDirectory. ContentManager caches by name, so every repeated name below gives
        /// back the same Texture2D instance, shared by all the GameObjects that use it.
        /// </summary>
        protected override void LoadContent()
        {
            // SpriteBatch needs a live GraphicsDevice, which is only guaranteed from this point,
            // not in the constructor.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            font = Content.Load<SpriteFont>("Fonts/GameFont");

            // The loading bar, its background and the loading view are built first. Only the
            // loading view has alive cleared here; the other two keep whatever GameObject's
            // constructor sets.
            barreLoad = new GameObject(Content.Load<Texture2D>("Sprites/barreLoading"));
            fontLoad = new GameObject(Content.Load<Texture2D>("Sprites/fontLoading"));
            vueChargement = new GameObject(Content.Load<Texture2D>("Sprites/chargement_ang"));
            vueChargement.alive = false;

            //calcul des points pour faire le cercle des options

            centre = new Vector2(graphics.PreferredBackBufferWidth / 2, graphics.PreferredBackBufferHeight / 2);
            // The eight option points sit on a circle of radius 200 around centre, going clockwise
            // on screen from the left: cercle1 left, cercle2 upper-left, cercle3 top, and so on to
            // cercle8 lower-left. The diagonals use 142, close to 200 divided by the square root
            // of 2 (141.4). Width and height are halved with integer division, so a 1280x720
            // buffer gives centre (640,360), cercle1 (440,360) and cercle3 (640,160). A 1281-wide
            // buffer would still give X 640.
            cercle1 = new Vector2(centre.X - 200, centre.Y);
            cercle2 = new Vector2(centre.X - 142, centre.Y - 142);
            cercle3 = new Vector2(centre.X, centre.Y - 200);
            cercle4 = new Vector2(centre.X + 142, centre.Y - 142);
            cercle5 = new Vector2(centre.X + 200, centre.Y);
            cercle6 = new Vector2(centre.X + 142, centre.Y + 142);
            cercle7 = new Vector2(centre.X, centre.Y + 200);
            cercle8 = new Vector2(centre.X - 142, centre.Y + 142);


            // These are the background's starting tint values; Alpha 1 makes it start fully opaque
            // for whatever code reads these fields.
            arrierePlan = new GameObject(Content.Load<Texture2D>("Sprites/font_jeu"));
            arrierePlan.Alpha = 1;
            arrierePlan.Red = 190;
            arrierePlan.Green = 110;
            arrierePlan.Blue = 230;

            // Menu backgrounds are kept as bare textures rather than GameObjects. Apart from the
            // language, stats and demo images, all come from the Anglais folder, so English art is
            // the starting set.
            DemoSave = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/DemoSave_ang"));
            fontLangue = Content.Load<Texture2D>("Sprites/Menu/menu_langue");
            fontPrincipal = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_principal_ang");
            fontOption = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_option_ang");
            fontDifficult = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_difficult_ang");
            fontStop = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_stop_ang");
            fontPause = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_pause_ang");
            fontPerdu = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_perdu_ang");
            fontHTP = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_HTP_ang");
            fontPlay = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_play_ang");
            fontBonus = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_bonus_ang");
            fontMalus = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_malus_ang");
            fontMedaille = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_medaille_ang");
            fontCredit = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_credit_ang");
            fontConnexion = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_connexion_ang");
            fontMulti = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_multijoueurs_ang");
            fontMU = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_MU_ang");
            fontStat = Content.Load<Texture2D>("Sprites/Menu/stats_tableau");
            BonusMalusDemo = Content.Load<Texture2D>("Sprites/Menu/Demo");


            // MenuFont uses the same asset as fontLangue, so it holds the very same texture
            // instance. It starts centred, hidden and fully transparent.
            MenuFont = new GameObject(Content.Load<Texture2D>("Sprites/Menu/menu_langue"));
            MenuFont.position = centre;
            MenuFont.visible = false;
            MenuFont.Alpha = 0;

            // The purchase screen is centred.
            Acheter = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/acheter_ang"));
            Acheter.position = centre;

            // The demo view sits 100 px above centre, so it does not cover the centred menu
            // images.
            vueDemo = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Demo"));
            vueDemo.position = new Vector2(centre.X, centre.Y - 100);

            // The arrow, the moving marker and the end-of-game menu all share centre. menuPerdu
            // starts on the loose image, the same asset as menuPerduLoose below.
            FlechePerdu = new GameObject(Content.Load<Texture2D>("Sprites/Menu/fleche_perdu"));
            FlechePerdu.position = centre;
            BoujPerdu = new GameObject(Content.Load<Texture2D>("Sprites/Menu/boujPerdu"));
            BoujPerdu.position = centre;
            menuPerdu = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_perdu_loose_ang"));
            menuPerdu.position = centre;

            // The options view starts on its memoire variant, centred like the other menu panels.
            menuOption = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_option_memoire_ang"));
            menuOption.position = centre;
            // The three end-screen textures (win, loose, demo) are kept apart from menuPerdu so
            // one of them can be given to it later without a new load.
            menuPerduWin = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_perdu_win_ang");
            menuPerduLoose = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_perdu_loose_ang");
            menuPerduDemo = Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_perdu_demo_ang");

            // Both language logos are created. The English one starts at 0.25 alpha, while the
            // French one keeps the constructor's default.
            MenuLogoFrancais = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Option_Langue_Francais"));
            MenuLogoAnglais = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Option_Langue_Anglais"));
            MenuLogoAnglais.Alpha = 0.25F;

            // The arcade, easy and classic textures are the same assets that the optionjeu
            // GameObjects below are built from, so both refer to the same instances.
            JeuOptionMode = Content.Load<Texture2D>("Sprites/Menu/OptionJeu_arcade");
            JeuOptionDifficult = Content.Load<Texture2D>("Sprites/Menu/OptionJeu_facile");
            JeuOptionStyle = Content.Load<Texture2D>("Sprites/Menu/OptionJeu_classique");

            // The mode, level and style choice views use the same assets as vueStatMode,
            // vueStatDifficult and vueStatStyle further down, so game setup and stats show the
            // same pictures.
            vueJeuMode = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/choix_mode_ang"));
            vueJeuDifficult = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/choix_niveaux_ang"));
            vueJeuStyle = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/choix_style_ang"));

            // The three game-option markers start at 0.4 alpha.
            optionjeuMode = new GameObject(Content.Load<Texture2D>("Sprites/Menu/OptionJeu_arcade"));
            optionjeuMode.Alpha = 0.4F;
            optionjeuDifficult = new GameObject(Content.Load<Texture2D>("Sprites/Menu/OptionJeu_facile"));
            optionjeuDifficult.Alpha = 0.4F;
            optionjeuStyle = new GameObject(Content.Load<Texture2D>("Sprites/Menu/OptionJeu_classique"));
            optionjeuStyle.Alpha = 0.4F;

            // (-10,-10) puts the A-button arrow just off the top-left corner of the screen until
            // other code moves it.
            MenuBoutA = new GameObject(Content.Load<Texture2D>("Sprites/Menu/menu_bouton_A_fleche"));
            MenuBoutA.position = new Vector2(-10, -10);

            // The bonus/malus description starts on the extra-lives image and is centred.
            TexteBonusMalus = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/BonusMalus/Bonus_vies"));
            TexteBonusMalus.position = centre;

            // The title poster starts centred and fully transparent.
            pageStart = new GameObject(Content.Load<Texture2D>("Sprites/Menu/affiche_Color"));
            pageStart.position = centre;
            pageStart.Alpha = 0;

            // The press-Start prompt uses a fixed (345,570) rather than a value taken from the
            // back buffer, so it does not follow a change of resolution. It starts transparent
            // with temps at 30.
            pressStart = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/press_Start"));
            pressStart.position = new Vector2(345, 570);
            pressStart.Alpha = 0;
            pressStart.temps = 30;

            //gestion des stats
            tableauStat = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/stats_ang"));
            // The level table and the stats table are separate GameObjects, so each can be placed
            // and shown on its own.
            tableauNiveau = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/stats_Niveau"));

            vueStatDifficult = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/choix_niveaux_ang"));
            vueStatMode = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/choix_mode_ang"));
            vueStatStyle = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/choix_style_ang"));
            // Only the multiplayer choice view comes from outside the Anglais folder, matching its
            // language-free path.
            vueStatMulti = new GameObject(Content.Load<Texture2D>("Sprites/Menu/choix_multi"));

            // Ten highlight markers per player slot, in the same stat order for each: score,
            // level, hits, misses, hit percent, valid, errors, good percent, streak and
            // multiplier. All forty share one best_stat texture instance but keep their own
            // position and state.
            BeststatScoreP1 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatNiveauP1 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatTouchP1 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatMissP1 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatPercentTouchP1 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatValideP1 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatErreurP1 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatPercentGoodP1 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatSuiteP1 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatMultP1 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));

            // The second slot repeats the first slot's order exactly, so the Nth field of any
            // player refers to the same stat.
            BeststatScoreP2 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatNiveauP2 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatTouchP2 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatMissP2 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatPercentTouchP2 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatValideP2 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatErreurP2 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatPercentGoodP2 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatSuiteP2 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatMultP2 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));

            // The third slot follows the same ten-stat order.
            BeststatScoreP3 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatNiveauP3 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatTouchP3 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatMissP3 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatPercentTouchP3 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatValideP3 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatErreurP3 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatPercentGoodP3 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatSuiteP3 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatMultP3 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));

            // The fourth slot follows the same ten-stat order.
            BeststatScoreP4 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatNiveauP4 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatTouchP4 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatMissP4 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatPercentTouchP4 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatValideP4 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatErreurP4 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatPercentGoodP4 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatSuiteP4 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));
            BeststatMultP4 = new GameObject(Content.Load<Texture2D>("Sprites/best_stat"));

            #region joueur
            // Player 1's bar starts at the horizontal middle, 80 px above the bottom edge (640,640
            // on 1280x720), on frame column 0, row 9, with alive cleared.
            Joueur1 = new GameObject(Content.Load<Texture2D>("Sprites/Barre/barre_A"));
            Joueur1.scale = new Vector2(1, 1);
            Joueur1.position.X = graphics.PreferredBackBufferWidth / 2;
            Joueur1.position.Y = graphics.PreferredBackBufferHeight - 80;
            Joueur1.frameX = 0;
            Joueur1.frameY = 9;
            Joueur1.alive = false;

            // The streak bar and its background copy Joueur1's coordinates as they are now.
            // Vector2 is a struct and X and Y are floats, so a later move of Joueur1 does not
            // carry them along; they have to be placed again.
            BonusSuiteP1 = new GameObject(Content.Load<Texture2D>("Sprites/Barre/barreBonusSuite"));
            BonusSuiteP1.scale = new Vector2(1, 1);
            BonusSuiteP1.position.X = Joueur1.position.X;
            BonusSuiteP1.position.Y = Joueur1.position.Y;
            BonusSuiteP1.frameX = 0;
            FBonusSuiteP1 = new GameObject(Content.Load<Texture2D>("Sprites/Barre/fontBonusSuite"));
            FBonusSuiteP1.scale = new Vector2(1, 1);
            FBonusSuiteP1.position.X = Joueur1.position.X;
            FBonusSuiteP1.position.Y = Joueur1.position.Y;

            // Player 2 starts at exactly the same place and frame as player 1.
            Joueur2 = new GameObject(Content.Load<Texture2D>("Sprites/Barre/barre_A"));
            Joueur2.scale = new Vector2(1, 1);
            Joueur2.position.X = graphics.PreferredBackBufferWidth / 2;
            Joueur2.position.Y = graphics.PreferredBackBufferHeight - 80;
            Joueur2.frameX = 0;
            Joueur2.frameY = 9;
            Joueur2.alive = false;

            // Player 2's streak bar and background copy Joueur2's current coordinates, with the
            // same copy rule as for player 1.
            BonusSuiteP2 = new GameObject(Content.Load<Texture2D>("Sprites/Barre/barreBonusSuite"));
            BonusSuiteP2.scale = new Vector2(1, 1);
            BonusSuiteP2.position.X = Joueur2.position.X;
            BonusSuiteP2.position.Y = Joueur2.position.Y;
            BonusSuiteP2.frameX = 0;
            FBonusSuiteP2 = new GameObject(Content.Load<Texture2D>("Sprites/Barre/fontBonusSuite"));
            FBonusSuiteP2.scale = new Vector2(1, 1);
            FBonusSuiteP2.position.X = Joueur2.position.X;
            FBonusSuiteP2.position.Y = Joueur2.position.Y;

            // Players 3 and 4 start 50 px left of the middle (590 on a 1280-wide buffer), unlike
            // players 1 and 2.
            Joueur3 = new GameObject(Content.Load<Texture2D>("Sprites/Barre/barre_A"));
            Joueur3.scale = new Vector2(1, 1);
            Joueur3.position.X = graphics.PreferredBackBufferWidth / 2 - 50;
            Joueur3.position.Y = graphics.PreferredBackBufferHeight - 80;
            Joueur3.frameX = 0;
            Joueur3.frameY = 9;
            Joueur3.alive = false;

            // Player 3's streak pieces copy Joueur3's shifted position, so they also start 50 px
            // left of the middle.
            BonusSuiteP3 = new GameObject(Content.Load<Texture2D>("Sprites/Barre/barreBonusSuite"));
            BonusSuiteP3.scale = new Vector2(1, 1);
            BonusSuiteP3.position.X = Joueur3.position.X;
            BonusSuiteP3.position.Y = Joueur3.position.Y;
            BonusSuiteP3.frameX = 0;
            FBonusSuiteP3 = new GameObject(Content.Load<Texture2D>("Sprites/Barre/fontBonusSuite"));
            FBonusSuiteP3.scale = new Vector2(1, 1);
            FBonusSuiteP3.position.X = Joueur3.position.X;
            FBonusSuiteP3.position.Y = Joueur3.position.Y;

            // Player 4 mirrors player 3's start exactly.
            Joueur4 = new GameObject(Content.Load<Texture2D>("Sprites/Barre/barre_A"));
            Joueur4.scale = new Vector2(1, 1);
            Joueur4.position.X = graphics.PreferredBackBufferWidth / 2 - 50;
            Joueur4.position.Y = graphics.PreferredBackBufferHeight - 80;
            Joueur4.frameX = 0;
            Joueur4.frameY = 9;
            Joueur4.alive = false;

            // Player 4's streak pieces copy Joueur4's position as set just above.
            BonusSuiteP4 = new GameObject(Content.Load<Texture2D>("Sprites/Barre/barreBonusSuite"));
            BonusSuiteP4.scale = new Vector2(1, 1);
            BonusSuiteP4.position.X = Joueur4.position.X;
            BonusSuiteP4.position.Y = Joueur4.position.Y;
            BonusSuiteP4.frameX = 0;
            FBonusSuiteP4 = new GameObject(Content.Load<Texture2D>("Sprites/Barre/fontBonusSuite"));
            FBonusSuiteP4.scale = new Vector2(1, 1);
            FBonusSuiteP4.position.X = Joueur4.position.X;
            FBonusSuiteP4.position.Y = Joueur4.position.Y;

            #endregion

            // The cannon base is placed at the screen centre, worked out again here with the same
            // integer halving as centre.
            CanonSocle = new GameObject(Content.Load<Texture2D>("Sprites/canon_socle"));
            CanonSocle.position = new Vector2(graphics.PreferredBackBufferWidth / 2, graphics.PreferredBackBufferHeight / 2);
            // Each of the four player cannons is its own GameObject, but all share the canon
            // texture instance.
            CanonP1 = new GameObject(Content.Load<Texture2D>("Sprites/canon"));
            CanonP2 = new GameObject(Content.Load<Texture2D>("Sprites/canon"));
            CanonP3 = new GameObject(Content.Load<Texture2D>("Sprites/canon"));
            CanonP4 = new GameObject(Content.Load<Texture2D>("Sprites/canon"));
            CanonTete = new GameObject(Content.Load<Texture2D>("Sprites/canon_tete"));
            // The life gauge is the only cannon part given an explicit scale here.
            CanonVie = new GameObject(Content.Load<Texture2D>("Sprites/canon_vie"));
            CanonVie.scale = new Vector2(1, 1);


            // Each connection label gets its own player-numbered image.
            ConnectPlayer1 = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/joueur1_ang"));
            ConnectPlayer2 = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/joueur2_ang"));
            ConnectPlayer3 = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/joueur3_ang"));
            ConnectPlayer4 = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/joueur4_ang"));

            // All four textures start as the same joueur1_ang instance, because the same asset
            // name is loaded four times.
            Pconnected1 = Content.Load<Texture2D>("Sprites/Menu/Anglais/joueur1_ang");
            Pconnected2 = Content.Load<Texture2D>("Sprites/Menu/Anglais/joueur1_ang");
            Pconnected3 = Content.Load<Texture2D>("Sprites/Menu/Anglais/joueur1_ang");
            Pconnected4 = Content.Load<Texture2D>("Sprites/Menu/Anglais/joueur1_ang");
            // The corner anchors are 100 px in from each corner: P1 top-left, P2 top-right, P3
            // bottom-left, P4 bottom-right. On 1280x720, P4 is (1180,620). Connection1 to
            // Connection4 below use the same four points.
            baseImageP1 = new Vector2(100f, 100f);
            baseImageP2 = new Vector2(graphics.PreferredBackBufferWidth - 100, 100f);
            baseImageP3 = new Vector2(100f, graphics.PreferredBackBufferHeight - 100);
            baseImageP4 = new Vector2(graphics.PreferredBackBufferWidth - 100, graphics.PreferredBackBufferHeight - 100);

            // The four profile-state textures (disconnected, passive, active, memory) are kept
            // loose so a connection slot's picture can be swapped for another.
            profilDisco = Content.Load<Texture2D>("Sprites/connect_disconnect");
            profilPassif = Content.Load<Texture2D>("Sprites/connect_passif");
            profilActif = Content.Load<Texture2D>("Sprites/connect_actif");
            profilMemoire = Content.Load<Texture2D>("Sprites/connect_memoir");

            // Each moving marker starts on its corner anchor. Assigning a Vector2 copies it, so
            // later moves of boujImage leave baseImage as the home position.
            boujImageP1 = baseImageP1;
            boujImageP2 = baseImageP2;
            boujImageP3 = baseImageP3;
            boujImageP4 = baseImageP4;

            // Each pool has a fixed length set by its max field, with one GameObject created for
            // every index, so later code can index any slot without a null check. A max of 0 gives
            // an empty array and a loop that does not run.
            multienemi = new GameObject[maxEnemis];
            for (int i = 0; i < maxEnemis; ++i)
            {
                multienemi[i] = new GameObject(Content.Load<Texture2D>("Sprites/Couleurs/enemi_type1"));
            }

            // Cannonballs share one texture instance but keep separate state per slot.
            multiBoulet = new GameObject[maxBoulet];
            for (int i = 0; i < maxBoulet; ++i)
            {
                multiBoulet[i] = new GameObject(Content.Load<Texture2D>("Sprites/boulet"));

            }

            // Wave slots use rond_font, the same texture instance as the multifont pool below.
            multiOndes = new GameObject[maxOndes];
            for (int i = 0; i < maxOndes; ++i)
            {
                multiOndes[i] = new GameObject(Content.Load<Texture2D>("Sprites/rond_font"));
            }

            // Shot slots are the only pool built from the tire texture.
            multiTire = new GameObject[maxTire];
            for (int i = 0; i < maxTire; ++i)
            {
                multiTire[i] = new GameObject(Content.Load<Texture2D>("Sprites/tire"));
            }

            // Explosion slots use rond, the same texture instance as multiBonus and totalscore.
            multiexplo = new GameObject[maxExplo];
            for (int i = 0; i < maxExplo; ++i)
            {
                multiexplo[i] = new GameObject(Content.Load<Texture2D>("Sprites/rond"));
            }

            // Star slots use rond_3, the same texture instance as multieffect.
            multiStarfont = new GameObject[maxStarfont];
            for (int i = 0; i < maxStarfont; ++i)
            {
                multiStarfont[i] = new GameObject(Content.Load<Texture2D>("Sprites/rond_3"));
            }

            // The bonus pool is sized by maxMultBonus, not by a field named after the bonus
            // texture.
            multiBonus = new GameObject[maxMultBonus];
            for (int i = 0; i < maxMultBonus; ++i)
            {
                multiBonus[i] = new GameObject(Content.Load<Texture2D>("Sprites/rond"));
            }

            // Background-circle slots share the rond_font instance with the wave pool.
            multifont = new GameObject[maxfont];
            for (int i = 0; i < maxfont; ++i)
            {
                multifont[i] = new GameObject(Content.Load<Texture2D>("Sprites/rond_font"));
            }

            // Effect slots share rond_3 with the star pool.
            multieffect = new GameObject[maxEffect];
            for (int i = 0; i < maxEffect; ++i)
            {
                multieffect[i] = new GameObject(Content.Load<Texture2D>("Sprites/rond_3"));
            }


            // The side bars sit about a third and two thirds across, pushed outward. Division by 3
            // happens before the multiply, so 1280 gives barreG X = 426-55 = 371 and barreD X =
            // 426*2+50 = 902, not 903. Neither Y is set here.
            barreG = new GameObject(Content.Load<Texture2D>("Sprites/barrecote"));
            barreG.scale = new Vector2(1, 1);
            barreG.position.X = graphics.PreferredBackBufferWidth / 3 - 5 - 50;
            barreD = new GameObject(Content.Load<Texture2D>("Sprites/barrecote"));
            barreD.scale = new Vector2(1, 1);
            barreD.position.X = graphics.PreferredBackBufferWidth / 3 * 2 + 50;
            // The three multiplayer bars get a scale but no position in this method.
            barreMulti1 = new GameObject(Content.Load<Texture2D>("Sprites/barreMulti"));
            barreMulti1.scale = new Vector2(1, 1);
            barreMulti2 = new GameObject(Content.Load<Texture2D>("Sprites/barreMulti"));
            barreMulti2.scale = new Vector2(1, 1);
            barreMulti3 = new GameObject(Content.Load<Texture2D>("Sprites/barreMulti"));
            barreMulti3.scale = new Vector2(1, 1);


            // This must come after barreG and Joueur1 are placed. On 1280x720 it gives
            // (373.5,646): 2.5 px inside the left bar and 6 px below the player bar's Y.
            fontLevel = new GameObject(Content.Load<Texture2D>("Sprites/fontLevel"));
            fontLevel.position = new Vector2(barreG.position.X + 2.5F, Joueur1.position.Y + 6);
            fontLevel.scale.X = 1;

            // Rank and level both hang off fontLevel: rank on frame 1 at the same point, level on
            // frame 0 and 8 px lower.
            Rang = new GameObject(Content.Load<Texture2D>("Sprites/rang_simple"));
            Rang.frameX = 1;
            Rang.position = new Vector2(fontLevel.position.X, fontLevel.position.Y);
            Rang.scale.X = 1;
            Level = new GameObject(Content.Load<Texture2D>("Sprites/level_simple"));
            Level.frameX = 0;
            Level.position = new Vector2(fontLevel.position.X, fontLevel.position.Y + 8);
            Level.scale.X = 1;

            // The Y of 300 is fixed. X starts from the screen midpoint minus the object's own
            // center.X, which is available because the texture is given to the constructor on the
            // same line.
            startFont = new GameObject(Content.Load<Texture2D>("Sprites/start_font"));
            startFont.position = new Vector2(
              graphics.PreferredBackBufferWidth / 2 - startFont.center.X,
              300);
            startFont.alive = true;

            // The four connection indicators start on the passive texture, one per corner, at the
            // same points as baseImage1 to baseImage4.
            Connection1 = new GameObject(Content.Load<Texture2D>("Sprites/connect_passif"));
            Connection1.position = new Vector2(100, 100);

            Connection2 = new GameObject(Content.Load<Texture2D>("Sprites/connect_passif"));
            Connection2.position = new Vector2(graphics.PreferredBackBufferWidth - 100, 100);

            Connection3 = new GameObject(Content.Load<Texture2D>("Sprites/connect_passif"));
            Connection3.position = new Vector2(100, graphics.PreferredBackBufferHeight - 100);

            Connection4 = new GameObject(Content.Load<Texture2D>("Sprites/connect_passif"));
            Connection4.position = new Vector2(graphics.PreferredBackBufferWidth - 100, graphics.PreferredBackBufferHeight - 100);

            // The start counter hangs 5 px right of and 30 px below startFont, so startFont must
            // be placed first. It starts on frame 0.
            startNum = new GameObject(Content.Load<Texture2D>("Sprites/start_Number"));
            startNum.position = new Vector2(
                               startFont.position.X + 5,
                               startFont.position.Y + 30);
            startNum.frameX = 0;

            //gestion bonus


            BonusVie = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_vie");
            // The remaining bonus textures are kept loose, like the extra-life one, so the random
            // bonus object can be given any of them.
            BonusProtect = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_protect");
            BonusRalenti = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_ralenti");
            BonusTire = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_tire");
            BonusColor = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_color");
            BonusVortex = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_vortex");
            BonusBombe = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_bombe");
            Bonus2X = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_2X");
            Bonus3X = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_3X");
            Bonus4X = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_4X");
            BonusCentre = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_centre");
            BonusStop = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_stop");
            BonusMult = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_mult");
            BonusTaille = Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_taille");

            // Both the random bonus and its preview start on the extra-life image. The random
            // bonus has temps at 0.
            BonusAleat = new GameObject(Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_vie"));

            // random.Next(500) returns 0 to 499, so the first bonus delay is between 800 and 1299.
            // random must already be non-null here.
            creaBonus = 800 + random.Next(500);
            vueBonus = new GameObject(Content.Load<Texture2D>("Sprites/BonusMalus/Bonus_vie"));

            BonusAleat.temps = 0;


            //gestion chrono bonus
            ChronoBonus = new GameObject(Content.Load<Texture2D>("Sprites/Bonus_temps"));
            // The bonus timer starts on frame 0, white, with alive cleared.
            ChronoBonus.frameX = 0;
            ChronoBonus.couleur = Color.White;
            ChronoBonus.alive = false;

            // The single-float Vector2 constructor sets both axes, so the vortex is drawn at 90%
            // in width and height. It starts with alive cleared.
            Vortex = new GameObject(Content.Load<Texture2D>("Sprites/Vortex_total"));
            Vortex.scale = new Vector2(0.9F);
            Vortex.alive = false;

            //gestion des malus
            MalusColor = Content.Load<Texture2D>("Sprites/BonusMalus/Malus_color");
            // Malus textures are loaded the same way as the bonus ones. The menu preview and the
            // random malus both start on the colour malus.
            MalusDirection = Content.Load<Texture2D>("Sprites/BonusMalus/Malus_direction");
            MalusSpeed = Content.Load<Texture2D>("Sprites/BonusMalus/Malus_speed");
            MalusScale = Content.Load<Texture2D>("Sprites/BonusMalus/Malus_scale");
            MalusDeath = Content.Load<Texture2D>("Sprites/BonusMalus/Malus_death");
            MalusInvisible = Content.Load<Texture2D>("Sprites/BonusMalus/Malus_invisible");
            vueMenuBonusMalus = new GameObject(Content.Load<Texture2D>("Sprites/BonusMalus/Malus_color"));

            MalusAleat = new GameObject(Content.Load<Texture2D>("Sprites/BonusMalus/Malus_color"));

            // Precedence makes this (height/3)-40, so 720 gives 200. X is left to the
            // constructor's value.
            MalusAleat.position.Y = graphics.PreferredBackBufferHeight / 3-40;
            MalusAleat.temps = 0;
            MalusAleat.alive = false;
            // The first malus delay is 1000 plus 0 to 999, so 1000 to 1999, always later than the
            // earliest bonus delay.
            creaMalus = 1000 + random.Next(1000);


            // How-to-play pages for gameplay and for each game mode, all English.
            HTPplayCouleur = Content.Load<Texture2D>("Sprites/Menu/Anglais/Gameplay/couleur_ang");
            HTPplayJoueur = Content.Load<Texture2D>("Sprites/Menu/Anglais/Gameplay/joueur_ang");
            HTPplayManette = Content.Load<Texture2D>("Sprites/Menu/Anglais/Gameplay/manette_ang");
            HTPplayConnexion = Content.Load<Texture2D>("Sprites/Menu/Anglais/Gameplay/connection_ang");
            HTPplayNiveau = Content.Load<Texture2D>("Sprites/Menu/Anglais/Gameplay/niveau_ang");
            HTPplayScore = Content.Load<Texture2D>("Sprites/Menu/Anglais/Gameplay/score_ang");
            HTPmodeClassic = Content.Load<Texture2D>("Sprites/Menu/Anglais/GameMode/HTPclassic_ang");
            HTPmodeCanon = Content.Load<Texture2D>("Sprites/Menu/Anglais/GameMode/HTPcanon_ang");
            HTPmodeMemoire = Content.Load<Texture2D>("Sprites/Menu/Anglais/GameMode/HTPmemoire_ang");
            HTPmodeSurvie = Content.Load<Texture2D>("Sprites/Menu/Anglais/GameMode/HTPsurvie_ang");

            // The how-to-play view starts on the colour page, the same instance as HTPplayCouleur.
            vuePlay = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/Gameplay/couleur_ang"));

            // Rotation starts at 0 for the medal selection ring.
            selectMedal = new GameObject(Content.Load<Texture2D>("Sprites/Menu/select_medaille"));
            selectMedal.rotation = 0;

            // The sixteen medals sit on a ring about 255 px from centre, in clockwise screen order
            // starting at the left: the three classic ones, three cannon, three memory, three
            // survival, then multiplier, valid, play and time. For example (-239,-95) is about 257
            // px out and (53,250) about 256. Each starts tinted white.
            medailleCN = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/normal_classique"));
            medailleCN.position = new Vector2(centre.X - 257, centre.Y);
            medailleCN.couleur = Color.White;

            // Expert classic, upper-left of the ring.
            medailleCE = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/expert_classique"));
            medailleCE.position = new Vector2(centre.X - 239, centre.Y - 95);
            medailleCE.couleur = Color.White;

            medailleCL = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/legend_classique"));
            medailleCL.position = new Vector2(centre.X - 188, centre.Y - 175);
            medailleCL.couleur = Color.White;

            // Cannon medals continue the ring over the top; the expert cannon one at (-19,-255) is
            // nearest straight up.
            medailleCaN = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/normal_canon"));
            medailleCaN.position = new Vector2(centre.X - 110, centre.Y - 232);
            medailleCaN.couleur = Color.White;

            medailleCaE = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/expert_canon"));
            medailleCaE.position = new Vector2(centre.X - 19, centre.Y - 255);
            medailleCaE.couleur = Color.White;

            medailleCaL = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/legend_canon"));
            medailleCaL.position = new Vector2(centre.X + 77, centre.Y - 245);
            medailleCaL.couleur = Color.White;

            // Memory medals carry on down the right side, ending near horizontal at (254,-36).
            medailleMN = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/normal_memoire"));
            medailleMN.position = new Vector2(centre.X + 161, centre.Y - 200);
            medailleMN.couleur = Color.White;

            medailleME = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/expert_memoire"));
            medailleME.position = new Vector2(centre.X + 223, centre.Y - 126);
            medailleME.couleur = Color.White;

            medailleML = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/legend_memoire"));
            medailleML.position = new Vector2(centre.X + 254, centre.Y - 36);
            medailleML.couleur = Color.White;

            // Survival medals follow down the lower right.
            medailleSC = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/survie_classique"));
            medailleSC.position = new Vector2(centre.X + 250, centre.Y + 60);
            medailleSC.couleur = Color.White;

            medailleSCa = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/survie_canon"));
            medailleSCa.position = new Vector2(centre.X + 210, centre.Y + 148);
            medailleSCa.couleur = Color.White;

            medailleSM = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/survie_memoire"));
            medailleSM.position = new Vector2(centre.X + 142, centre.Y + 213);
            medailleSM.couleur = Color.White;

            // The last four medals close the ring along the bottom and lower left.
            medailleMult = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/medaille_Mult"));
            medailleMult.position = new Vector2(centre.X + 53, centre.Y + 250);
            medailleMult.couleur = Color.White;

            medailleGood = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/medaille_Valide"));
            medailleGood.position = new Vector2(centre.X - 43, centre.Y + 252);
            medailleGood.couleur = Color.White;

            medaillePlay = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/medaille_Jouer"));
            medaillePlay.position = new Vector2(centre.X - 133, centre.Y + 219);
            medaillePlay.couleur = Color.White;

            medailleTemps = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/medaille_Temps"));
            medailleTemps.position = new Vector2(centre.X - 203, centre.Y + 156);
            medailleTemps.couleur = Color.White;

            // The explanation panel starts on the normal-finish text, the same instance as
            // expliMedalN. The other seven explanation textures are kept so it can be switched
            // between them.
            expliMedaille = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Medailles/fini_normal_ang"));
            expliMedaille.position = new Vector2(centre.X, centre.Y);
            expliMedalN = Content.Load<Texture2D>("Sprites/Menu/Medailles/fini_normal_ang");
            expliMedalE = Content.Load<Texture2D>("Sprites/Menu/Medailles/fini_expert_ang");
            expliMedalL = Content.Load<Texture2D>("Sprites/Menu/Medailles/fini_legend_ang");
            expliMedalS = Content.Load<Texture2D>("Sprites/Menu/Medailles/survie_temps_ang");
            expliMedalMult = Content.Load<Texture2D>("Sprites/Menu/Medailles/multiplicateur_ang");
            expliMedalPlay = Content.Load<Texture2D>("Sprites/Menu/Medailles/jouer_ang");
            expliMedalGood = Content.Load<Texture2D>("Sprites/Menu/Medailles/valide_ang");
            expliMedalTemps = Content.Load<Texture2D>("Sprites/Menu/Medailles/temps_ang");

            // Options icons are placed on the precomputed ring points: speed on cercle1, enemy
            // model on cercle2, language on cercle4, effect volume on cercle5, music volume on
            // cercle6. cercle3, cercle7 and cercle8 get no object in this method.
            vitesseJoueur = new GameObject(Content.Load<Texture2D>("Sprites/Menu/niveau_vitesse"));
            vitesseJoueur.position = cercle1;

            LogoEnemis = new GameObject(Content.Load<Texture2D>("Sprites/Menu/niveau_model"));
            LogoEnemis.position = cercle2;

            OptionLangue = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Option_Langue_Anglais"));
            OptionLangue.position = cercle4;

            // Both volume gauges use the same light-blue tint, built from byte components.
            volumeEffects = new GameObject(Content.Load<Texture2D>("Sprites/Menu/niveau_son"));
            volumeEffects.position = cercle5;
            volumeEffects.couleur = new Color(150, 190, 220);

            volumeMusic = new GameObject(Content.Load<Texture2D>("Sprites/Menu/niveau_son"));
            volumeMusic.position = cercle6;
            volumeMusic.couleur = new Color(150, 190, 220);

            // The R, V and B sliders form an arc above centre: R at (-65,-195), V at (0,-216) and
            // B at (+65,-195). The combined RVB preview is lower, at (0,-110).
            OptionR = new GameObject(Content.Load<Texture2D>("Sprites/Menu/niveau_R"));
            OptionR.position = new Vector2(centre.X - 65, centre.Y - 195);

            OptionV = new GameObject(Content.Load<Texture2D>("Sprites/Menu/niveau_V"));
            OptionV.position = new Vector2(centre.X, centre.Y - 216);

            OptionB = new GameObject(Content.Load<Texture2D>("Sprites/Menu/niveau_B"));
            OptionB.position = new Vector2(centre.X + 65, centre.Y - 195);

            OptionRVB = new GameObject(Content.Load<Texture2D>("Sprites/Menu/niveau_RVB"));
            OptionRVB.position = new Vector2(centre.X, centre.Y - 110);

            // The sound option icon is offset (372,138) from centre, beyond the 200 px option
            // ring.
            OptionSon = new GameObject(Content.Load<Texture2D>("Sprites/Menu/OptionSon"));
            OptionSon.position = new Vector2(centre.X + 372, centre.Y + 138);


            // Both volume gauges start on frame 10.
            volumeEffects.frameX = 10;
            volumeMusic.frameX = 10;

            // The running total uses the rond texture. It is placed 100 px below centre, with
            // alive set and score 0.
            totalscore = new GameObject(Content.Load<Texture2D>("Sprites/rond"));
            totalscore.position.X = graphics.PreferredBackBufferWidth / 2;
            totalscore.position.Y = graphics.PreferredBackBufferHeight / 2 + 100;
            totalscore.alive = true;
            totalscore.score = 0;


            // The level chooser is 185 px left of the horizontal middle and vertically centred.
            vueLevel = new GameObject(Content.Load<Texture2D>("Sprites/Menu/Anglais/niveaux_ang"));
            vueLevel.position.X = graphics.PreferredBackBufferWidth / 2 - 185;
            vueLevel.position.Y = graphics.PreferredBackBufferHeight / 2;


            // Spawn interval for enemies. With niveauJeu 10 and reglageCrea 0 it is 1200 - 40 - 0
            // = 1160, and higher levels or a larger reglageCrea shorten it. Both fields are read
            // with whatever values they hold at this point.
            timeenemi = 1200 - (niveauJeu * 4) - reglageCrea;

            // Each volume and multiplier is pulled into 0 to 2, so for example 2.5 becomes 2 and
            // -0.1 becomes 0, before any later code scales sound with it.
            effectVolume = MathHelper.Clamp(effectVolume, 0, 2);
            volumeEffects.frameX = 10;
            musicVolume = MathHelper.Clamp(musicVolume, 0, 2);
            volumeMusic.frameX = 10;
            effectVolumeMult = MathHelper.Clamp(effectVolumeMult, 0, 2);
            musicVolumeMult = MathHelper.Clamp(musicVolumeMult, 0, 2);
            // The speed gauge starts on frame 5.
            vitesseJoueur.frameX = 5;

            testMemoire = new GameObject(Content.Load<Texture2D>("Sprites/rond"));

            // The help arrow is 100 px right of the right side bar, which must already be placed,
            // and vertically centred. It starts with color 0 and alive cleared.
            Aide = new GameObject(Content.Load<Texture2D>("Sprites/aide_fleche"));
            Aide.position = new Vector2(barreD.position.X + 100, graphics.PreferredBackBufferHeight / 2);
            Aide.color = 0;
            Aide.alive = false;

            // Gamer Services notification pop-ups are shown at the top centre of the screen rather
            // than in their default spot.
            Guide.NotificationPosition = Microsoft.Xna.Framework.GamerServices.NotificationPosition.TopCenter;

        }

    }
}
