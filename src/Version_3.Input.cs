using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Color_I
{
    public partial class Version_3 : Microsoft.Xna.Framework.Game
    {
        #region UpdateInput

        // Gestion des manettes dans les menus: chaque bouton est lu sur le front entre l'ancien et le nouvel etat
        void UpdateInput()
        {
            GamePadState[] etats = { GamePad.GetState(PlayerIndex.One), GamePad.GetState(PlayerIndex.Two), GamePad.GetState(PlayerIndex.Three), GamePad.GetState(PlayerIndex.Four) };
            GamePadState[] anciens = { oldState1, oldState2, oldState3, oldState4 };
            GamePadState ancien = anciens[(int)controllingPlayer];
            GamePadState etat = etats[(int)controllingPlayer];

            if (startLangue)
            {
                // Choix de la langue
                if (MenuFont.visible)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (Horizontal(anciens[i], etats[i]) != 0)
                        {
                            changeLangue = Horizontal(anciens[i], etats[i]) < 0 ? 0 : 1;
                            MenuLogoFrancais.Alpha = changeLangue == 0 ? 1 : 0.25f;
                            MenuLogoAnglais.Alpha = changeLangue == 1 ? 1 : 0.25f;
                        }
                        else if (Appui(anciens[i], etats[i], Buttons.A))
                        {
                            soundBank.PlayCue("menu");
                            Langue = changeLangue;
                            ChangeLangue();
                            startLangue = false;
                            break;
                        }
                    }
                }
            }
            else if (!StartJeu && !TestDebut)
            {
                // Page de demarrage: Start sur une manette connectee
                if (pageStart.Alpha >= 1)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (etats[i].IsConnected && Appui(anciens[i], etats[i], Buttons.Start))
                        {
                            controllingPlayer = (PlayerIndex)i;
                            TestGamepad();
                            Connexion = true;
                            MenuFont.visible = false;
                            break;
                        }
                    }
                }
            }
            else if (Connexion)
            {
                // Connexion du profil et choix du peripherique de stockage
                ConnexionJoueur(PlayerIndex.One, anciens[0], etats[0], ref Player1, ref P1TestMemoire, ref Guest1, ref goLoadP1, ref namePlayer1, ref imagePlayer1, ref P1profil, ref result1, ref FalseConnect1);
                ConnexionJoueur(PlayerIndex.Two, anciens[1], etats[1], ref Player2, ref P2TestMemoire, ref Guest2, ref goLoadP2, ref namePlayer2, ref imagePlayer2, ref P2profil, ref result2, ref FalseConnect2);
                ConnexionJoueur(PlayerIndex.Three, anciens[2], etats[2], ref Player3, ref P3TestMemoire, ref Guest3, ref goLoadP3, ref namePlayer3, ref imagePlayer3, ref P3profil, ref result3, ref FalseConnect3);
                ConnexionJoueur(PlayerIndex.Four, anciens[3], etats[3], ref Player4, ref P4TestMemoire, ref Guest4, ref goLoadP4, ref namePlayer4, ref imagePlayer4, ref P4profil, ref result4, ref FalseConnect4);
            }
            else if (MenuFont.visible)
            {
                if (Principal)
                {
                    // Menu principal: le bouton A tourne sur le cercle
                    if (Horizontal(ancien, etat) != 0)
                    {
                        changeMenuP = (changeMenuP + Horizontal(ancien, etat) + 6) % 6;
                        MenuBoutA.position = Cercle(changeMenuP);
                    }
                    else if (Appui(ancien, etat, Buttons.A))
                    {
                        soundBank.PlayCue("menu");
                        if (changeMenuP == 0)
                        {
                            OptionJeu = true;
                            ChoixJoueur = totalPlayer > 1;
                        }
                        else if (changeMenuP == 1)
                        {
                            Option = true;
                        }
                        else if (changeMenuP == 2)
                        {
                            HowTo = true;
                            HTPbase = true;
                            MenuBoutA.position = cercle1;
                        }
                        else if (changeMenuP == 3)
                        {
                            Medaille = true;
                        }
                        else if (changeMenuP == 4)
                        {
                            menuStat = true;
                        }
                        else
                        {
                            Credit = true;
                        }
                        Principal = false;
                        MenuFont.visible = false;
                    }
                }
                else if ((Option || HTPbase || Medaille || menuStat || Credit || OptionJeu) && Appui(ancien, etat, Buttons.B))
                {
                    // Retour au menu principal
                    Option = false;
                    HowTo = false;
                    HTPbase = false;
                    Medaille = false;
                    menuStat = false;
                    Credit = false;
                    OptionJeu = false;
                    ChoixJoueur = false;
                    Principal = true;
                    MenuBoutA.position = Cercle(changeMenuP);
                    MenuFont.visible = false;
                }
            }

            oldState1 = etats[0];
            oldState2 = etats[1];
            oldState3 = etats[2];
            oldState4 = etats[3];
        }

        // Un joueur dont la manette a pressé Start (PlayerN == 0) choisit son peripherique (A) ou annule (B),
        // puis son profil est charge et il entre dans la session (PlayerN == 3)
        void ConnexionJoueur(PlayerIndex index, GamePadState ancien, GamePadState etat, ref float player, ref float testMemoire, ref bool guest, ref bool goLoad,
            ref string name, ref Texture2D image, ref bool profil, ref IAsyncResult result, ref float falseConnect)
        {
            SignedInGamer gamer = Gamer.SignedInGamers[index];
            if (player == 0 && testMemoire == 0 && gamer != null)
            {
                if (Appui(ancien, etat, Buttons.A))
                {
                    soundBank.PlayCue("menu");
                    guest = gamer.IsGuest;
                    if (guest)
                    {
                        player = 2;
                        goLoad = true;
                    }
                    else
                    {
                        testMemoire = 1;
                        TestDevice = true;
                    }
                }
                else if (Appui(ancien, etat, Buttons.B))
                {
                    // comme l'annulation du choix du peripherique dans TestMemoire
                    if (StartJeu == false)
                    {
                        pageStart.Alpha = 0;
                        Connexion = false;
                        TestDevice = false;
                        TestDebut = false;
                    }
                    else
                    {
                        Connexion = false;
                        Principal = true;
                        MenuFont.visible = false;
                        MenuBoutA.position = Cercle(changeMenuP);
                        PlayerProfil = true;
                    }
                    player = 4;
                    profil = false;
                    result = null;
                    falseConnect = 0;
                    testMemoire = 0;
                }
            }
            else if (player == 0 && testMemoire == 2)
            {
                // peripherique choisi: chargement du profil
                player = 2;
                GameLoadRequested = true;
                Chargement();
                if (Guide.IsTrialMode)
                    goLoad = true;
            }

            if (player == 2 && goLoad)
            {
                goLoad = false;
                name = gamer.Gamertag;
                image = gamer.GetProfile().GamerPicture;
                player = 3;
                totalPlayer++;
                StartJeu = true;
                PlayerProfil = true;
                Connexion = false;
                Principal = true;
                MenuBoutA.position = Cercle(changeMenuP);
                MenuFont.visible = false;
            }
        }

        // Les menus se lisent au D-pad ou au stick gauche
        static bool Appui(GamePadState ancien, GamePadState etat, Buttons bouton)
        {
            return ancien.IsButtonUp(bouton) && etat.IsButtonDown(bouton);
        }

        static float Horizontal(GamePadState ancien, GamePadState etat)
        {
            if (Appui(ancien, etat, Buttons.DPadLeft) || (ancien.ThumbSticks.Left.X > -0.5f && etat.ThumbSticks.Left.X <= -0.5f))
                return -1;
            if (Appui(ancien, etat, Buttons.DPadRight) || (ancien.ThumbSticks.Left.X < 0.5f && etat.ThumbSticks.Left.X >= 0.5f))
                return 1;
            return 0;
        }

        static float Vertical(GamePadState ancien, GamePadState etat)
        {
            if (Appui(ancien, etat, Buttons.DPadDown) || (ancien.ThumbSticks.Left.Y > -0.5f && etat.ThumbSticks.Left.Y <= -0.5f))
                return -1;
            if (Appui(ancien, etat, Buttons.DPadUp) || (ancien.ThumbSticks.Left.Y < 0.5f && etat.ThumbSticks.Left.Y >= 0.5f))
                return 1;
            return 0;
        }

        Vector2 Cercle(float numero)
        {
            Vector2[] cercle = { cercle1, cercle2, cercle3, cercle4, cercle5, cercle6, cercle7, cercle8 };
            return cercle[(int)numero];
        }

        #endregion

        #region Langue

        // Textures des menus dans la langue choisie (Langue: 0 francais, 1 anglais)
        Texture2D Traduction(string francais, string anglais)
        {
            return Content.Load<Texture2D>(Langue == 0 ? francais : anglais);
        }

        void ChangeLangue()
        {
            fontPrincipal = Traduction("Sprites/Menu/Francais/menu_principal", "Sprites/Menu/Anglais/menu_principal_ang");
            fontOption = Traduction("Sprites/Menu/Francais/menu_option", "Sprites/Menu/Anglais/menu_option_ang");
            fontDifficult = Traduction("Sprites/Menu/Francais/menu_difficult", "Sprites/Menu/Anglais/menu_difficult_ang");
            fontStop = Traduction("Sprites/Menu/Francais/menu_stop", "Sprites/Menu/Anglais/menu_stop_ang");
            fontPause = Traduction("Sprites/Menu/Francais/menu_pause", "Sprites/Menu/Anglais/menu_pause_ang");
            fontPerdu = Traduction("Sprites/Menu/Francais/menu_perdu", "Sprites/Menu/Anglais/menu_perdu_ang");
            fontHTP = Traduction("Sprites/Menu/Francais/menu_HTP", "Sprites/Menu/Anglais/menu_HTP_ang");
            fontPlay = Traduction("Sprites/Menu/Francais/menu_play", "Sprites/Menu/Anglais/menu_play_ang");
            fontBonus = Traduction("Sprites/Menu/Francais/menu_bonus", "Sprites/Menu/Anglais/menu_bonus_ang");
            fontMalus = Traduction("Sprites/Menu/Francais/menu_malus", "Sprites/Menu/Anglais/menu_malus_ang");
            fontMedaille = Traduction("Sprites/Menu/Francais/menu_medaille", "Sprites/Menu/Anglais/menu_medaille_ang");
            fontCredit = Traduction("Sprites/Menu/Francais/menu_credit", "Sprites/Menu/Anglais/menu_credit_ang");
            fontConnexion = Traduction("Sprites/Menu/Francais/menu_connexion", "Sprites/Menu/Anglais/menu_connexion_ang");
            fontMulti = Traduction("Sprites/Menu/Francais/menu_multijoueurs", "Sprites/Menu/Anglais/menu_multijoueurs_ang");
            fontMU = Traduction("Sprites/Menu/Francais/menu_MU", "Sprites/Menu/Anglais/menu_MU_ang");
            menuOption.sprite = Traduction("Sprites/Menu/Francais/menu_option_memoire", "Sprites/Menu/Anglais/menu_option_memoire_ang");
            menuPerduWin = Traduction("Sprites/Menu/Francais/menu_perdu_win", "Sprites/Menu/Anglais/menu_perdu_win_ang");
            menuPerduLoose = Traduction("Sprites/Menu/Francais/menu_perdu_loose", "Sprites/Menu/Anglais/menu_perdu_loose_ang");
            menuPerduDemo = Traduction("Sprites/Menu/Francais/menu_perdu_demo", "Sprites/Menu/Anglais/menu_perdu_demo_ang");
            OptionLangue.sprite = Traduction("Sprites/Menu/Option_Langue_Francais", "Sprites/Menu/Option_Langue_Anglais");
            pressStart.sprite = Traduction("Sprites/Menu/Francais/press_Start_fr", "Sprites/Menu/Anglais/press_Start");
            DemoSave.sprite = Traduction("Sprites/Menu/Francais/DemoSave", "Sprites/Menu/Anglais/DemoSave_ang");
            Acheter.sprite = Traduction("Sprites/Menu/Francais/Acheter", "Sprites/Menu/Anglais/acheter_ang");
            vueLevel.sprite = Traduction("Sprites/Menu/Francais/niveaux", "Sprites/Menu/Anglais/niveaux_ang");
            tableauStat.sprite = Traduction("Sprites/Menu/Francais/stats", "Sprites/Menu/Anglais/stats_ang");
            tableauNiveau.sprite = Traduction("Sprites/Menu/Francais/stats_Niveau", "Sprites/Menu/Anglais/stats_Niveau");
            vueJeuMode.sprite = vueStatMode.sprite = Traduction("Sprites/Menu/Francais/choix_mode", "Sprites/Menu/Anglais/choix_mode_ang");
            vueJeuDifficult.sprite = vueStatDifficult.sprite = Traduction("Sprites/Menu/Francais/choix_niveaux", "Sprites/Menu/Anglais/choix_niveaux_ang");
            vueJeuStyle.sprite = vueStatStyle.sprite = Traduction("Sprites/Menu/Francais/choix_style", "Sprites/Menu/Anglais/choix_style_ang");
            ConnectPlayer1.sprite = Traduction("Sprites/Menu/Francais/joueur1", "Sprites/Menu/Anglais/joueur1_ang");
            ConnectPlayer2.sprite = Traduction("Sprites/Menu/Francais/joueur2", "Sprites/Menu/Anglais/joueur2_ang");
            ConnectPlayer3.sprite = Traduction("Sprites/Menu/Francais/joueur3", "Sprites/Menu/Anglais/joueur3_ang");
            ConnectPlayer4.sprite = Traduction("Sprites/Menu/Francais/joueur4", "Sprites/Menu/Anglais/joueur4_ang");
            HTPplayCouleur = Traduction("Sprites/Menu/Francais/Gameplay/couleur", "Sprites/Menu/Anglais/Gameplay/couleur_ang");
            HTPplayJoueur = Traduction("Sprites/Menu/Francais/Gameplay/joueur", "Sprites/Menu/Anglais/Gameplay/joueur_ang");
            HTPplayManette = Traduction("Sprites/Menu/Francais/Gameplay/manette", "Sprites/Menu/Anglais/Gameplay/manette_ang");
            HTPplayConnexion = Traduction("Sprites/Menu/Francais/Gameplay/connection", "Sprites/Menu/Anglais/Gameplay/connection_ang");
            HTPplayNiveau = Traduction("Sprites/Menu/Francais/Gameplay/niveau", "Sprites/Menu/Anglais/Gameplay/niveau_ang");
            HTPplayScore = Traduction("Sprites/Menu/Francais/Gameplay/score", "Sprites/Menu/Anglais/Gameplay/score_ang");
            HTPmodeClassic = Traduction("Sprites/Menu/Francais/GameMode/HTPclassic", "Sprites/Menu/Anglais/GameMode/HTPclassic_ang");
            HTPmodeCanon = Traduction("Sprites/Menu/Francais/GameMode/HTPcanon", "Sprites/Menu/Anglais/GameMode/HTPcanon_ang");
            HTPmodeMemoire = Traduction("Sprites/Menu/Francais/GameMode/HTPmemoire", "Sprites/Menu/Anglais/GameMode/HTPmemoire_ang");
            HTPmodeSurvie = Traduction("Sprites/Menu/Francais/GameMode/HTPsurvie", "Sprites/Menu/Anglais/GameMode/HTPsurvie_ang");
            expliMedalN = Traduction("Sprites/Menu/Medailles/fini_normal", "Sprites/Menu/Medailles/fini_normal_ang");
            expliMedalE = Traduction("Sprites/Menu/Medailles/fini_expert", "Sprites/Menu/Medailles/fini_expert_ang");
            expliMedalL = Traduction("Sprites/Menu/Medailles/fini_legend", "Sprites/Menu/Medailles/fini_legend_ang");
            expliMedalS = Traduction("Sprites/Menu/Medailles/survie_temps", "Sprites/Menu/Medailles/survie_temps_ang");
            expliMedalPlay = Traduction("Sprites/Menu/Medailles/jouer", "Sprites/Menu/Medailles/jouer_ang");
            expliMedalMult = Traduction("Sprites/Menu/Medailles/multiplicateur", "Sprites/Menu/Medailles/multiplicateur_ang");
            expliMedalGood = Traduction("Sprites/Menu/Medailles/valide", "Sprites/Menu/Medailles/valide_ang");
            expliMedalTemps = Traduction("Sprites/Menu/Medailles/temps", "Sprites/Menu/Medailles/temps_ang");
        }

        #endregion
    }
}
