/*
 * Loads the game's textures through the ContentManager as a fixed sequence of numbered steps,
 * running one step per call to UpdateLoading so the asset reads are spread over many calls rather
 * than done all at once. The integer Loading selects the step. Each value from 0 to 99 loads one
 * to three textures into Texture2D fields or into the sprite of existing objects, and any value of
 * 100 or more ends the sequence. Ending hides MenuFont and sets ColorLoading to true, and from
 * then on every call returns without loading anything. The method only reads Loading, so the
 * caller must advance it between calls for the sequence to move forward.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Color_I
{
    public partial class Version_3 : Game
    {
        #region UpdateLoading

        /// <summary>
        /// Runs at most one loading step per call and returns nothing; its results are the fields
        /// and sprites it assigns. For objects such as arrierePlan, menuOption, OptionLangue,
        /// Joueur1 or TexteBonusMalus, a step assigns the sprite member of the existing object and
        /// does not create the object itself. DemoSave is the only object this method constructs.
        /// </summary>
        public void UpdateLoading()
        {
            // The whole chain sits behind this flag. Once ColorLoading is true, a call costs only
            // this check. If ColorLoading were set back to false while Loading is still 100 or
            // more, the next call would run only the final branch again and set the flag once
            // more.
            if (ColorLoading == false)
            {
                // The branches are tested in ascending order, and every integer from 0 to 99 has
                // its own branch. A negative Loading matches none of them, so that call does
                // nothing. Example: with Loading equal to 5, the tests for 0 to 4 fail and only
                // menu_pause is loaded, into fontPause.
                if (Loading == 0)
                {
                    // Step 0 assigns the sprite of the existing arrierePlan object rather than a
                    // standalone texture field.
                    arrierePlan.sprite = Content.Load<Texture2D>("Sprites\\font_menu");
                }
                else if (Loading == 1)
                {
                    // Steps 1 to 8 each load exactly one texture from the Sprites\\Menu\\Francais
                    // folder, and each goes into its own field, so none of these overwrite one
                    // another.
                    fontPrincipal = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_principal");
                }
                else if (Loading == 2)
                {
                    fontOption = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_option");
                }
                else if (Loading == 3)
                {
                    fontDifficult = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_difficult");
                }
                else if (Loading == 4)
                {
                    fontStop = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_stop");
                }
                else if (Loading == 5)
                {
                    fontPause = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_pause");
                }
                else if (Loading == 6)
                {
                    fontPerdu = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_perdu");
                
                }
                else if (Loading == 7)
                {
                    fontHTP = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_HTP");
                }
                else if (Loading == 8)
                {
                    fontBonus = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_bonus");
                
                }
                else if (Loading == 9)
                {
                    // Step 9 performs two reads in one call: fontMalus, and the sprite of the
                    // existing menuOption object.
                    fontMalus = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_malus");
                    menuOption.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_option_memoire");
                }
                else if (Loading == 10)
                {
                    // Steps 10, 11 and 12 each load two textures into two different targets. Step
                    // 12 also fills vueStatDifficult's sprite from choix_niveaux.
                    fontMedaille = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_medaille");
                    fontMU = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_MU");
                }
                else if (Loading == 11)
                {
                    fontCredit = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_credit");
                    fontMulti = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_multijoueurs");
                }
                else if (Loading == 12)
                {
                    fontConnexion = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_connexion");
                   vueStatDifficult.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\choix_niveaux");
                }
                else if (Loading == 13)
                {
                    // Steps 13 to 16 read from Sprites\\Menu itself rather than its Francais
                    // subfolder. When a step loads twice into the same field, both Load calls
                    // still run, and the ContentManager keeps each asset cached under its name. A
                    // later Load of either name then returns the cached texture instead of reading
                    // the file again.
                    JeuOptionMode = Content.Load<Texture2D>("Sprites\\Menu\\OptionJeu_survie");
                    JeuOptionDifficult = Content.Load<Texture2D>("Sprites\\Menu\\OptionJeu_normal");
                }
                else if (Loading == 14)
                {
                    // Trace of JeuOptionDifficult across steps: after step 13 it holds
                    // OptionJeu_normal; step 14 assigns OptionJeu_expert and then
                    // OptionJeu_legend; step 15 replaces that with OptionJeu_niveau_survie.
                    JeuOptionDifficult = Content.Load<Texture2D>("Sprites\\Menu\\OptionJeu_expert");
                    JeuOptionDifficult = Content.Load<Texture2D>("Sprites\\Menu\\OptionJeu_legend");

                }
                else if (Loading == 15)
                {
                    JeuOptionDifficult = Content.Load<Texture2D>("Sprites\\Menu\\OptionJeu_niveau_survie");
                    JeuOptionStyle = Content.Load<Texture2D>("Sprites\\Menu\\OptionJeu_classique");
                }
                else if (Loading == 16)
                {
                    // JeuOptionStyle receives OptionJeu_classique at step 15. Here it takes
                    // OptionJeu_memoire and then OptionJeu_canon, which is the value it keeps once
                    // this step ends.
                    JeuOptionStyle = Content.Load<Texture2D>("Sprites\\Menu\\OptionJeu_memoire");
                    JeuOptionStyle = Content.Load<Texture2D>("Sprites\\Menu\\OptionJeu_canon");
                }
                else if (Loading == 17)
                {
                    // Step 17 assigns the sprite of the existing OptionLangue object from the
                    // Option_Langue_Francais asset.
                    OptionLangue.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Option_Langue_Francais");
                }
                else if (Loading == 18)
                {
                    // Step 18 is the only step with three Load calls, filling menuPerduWin,
                    // menuPerduLoose and menuPerduDemo from the Francais folder.
                    menuPerduWin = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_perdu_win");
                    menuPerduLoose = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_perdu_loose");
                    menuPerduDemo = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_perdu_demo");
                }
                /// Enemis ///
                else if (Loading == 19)
                {
                    // Steps 19 to 33 all write into the single field spriteEnemi from
                    // Sprites\\Couleurs. Step 20 does two reads, so the field passes through
                    // enemi_type1 and enemi_type2 in one call. After step 33 the field holds
                    // enemi_type15, while every earlier texture in this run stays in the
                    // ContentManager cache under its own name.
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_Memoire");
                }
                else if (Loading == 20)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type1");
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type2");
                }
                else if (Loading == 21)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type3");
                }
                else if (Loading == 22)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type4");
                }
                else if (Loading == 23)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type5");
                }
                else if (Loading == 24)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type6");
                }
                else if (Loading == 25)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type7");
                }
                else if (Loading == 26)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type8");
                }
                else if (Loading == 27)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type9");
                }
                else if (Loading == 28)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type10");
                }
                else if (Loading == 29)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type11");
                }
                else if (Loading == 30)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type12");
                }
                else if (Loading == 31)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type13");
                }
                else if (Loading == 32)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type14");
                }
                else if (Loading == 33)
                {
                    spriteEnemi = Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type15");
                }
                /// Explication Medaille ///
                else if (Loading == 34)
                {
                    // Steps 34 to 41 each load one texture from Sprites\\Menu\\Medailles into its
                    // own expliMedal field, one field per step.
                    expliMedalE = Content.Load<Texture2D>("Sprites\\Menu\\Medailles\\fini_expert");
                }
                else if (Loading == 35)
                {
                    expliMedalN = Content.Load<Texture2D>("Sprites\\Menu\\Medailles\\fini_normal");
                }
                else if (Loading == 36)
                {
                    expliMedalL = Content.Load<Texture2D>("Sprites\\Menu\\Medailles\\fini_legend");
                }
                else if (Loading == 37)
                {
                    expliMedalS = Content.Load<Texture2D>("Sprites\\Menu\\Medailles\\survie_temps");
                }
                else if (Loading == 38)
                {
                    expliMedalPlay = Content.Load<Texture2D>("Sprites\\Menu\\Medailles\\jouer");
                }
                else if (Loading == 39)
                {
                    expliMedalMult = Content.Load<Texture2D>("Sprites\\Menu\\Medailles\\multiplicateur");
                }
                else if (Loading == 40)
                {
                    expliMedalGood = Content.Load<Texture2D>("Sprites\\Menu\\Medailles\\valide");
                }
                else if (Loading == 41)
                {
                    expliMedalTemps = Content.Load<Texture2D>("Sprites\\Menu\\Medailles\\temps");
                }
                else if (Loading == 42)
                {
                    // Steps 42 and 43 assign sprites on existing objects, barreMulti1 and
                    // fontLevel, and load from the top of the Sprites folder rather than a menu
                    // subfolder.
                    barreMulti1.sprite = Content.Load<Texture2D>("Sprites\\barremulti");
                }
                else if (Loading == 43)
                {
                    fontLevel.sprite = Content.Load<Texture2D>("Sprites\\fontLevel_survie");
                }
                else if (Loading == 44)
                {
                    // Step 44 loads fontPlay from the Francais menu folder, well after the other
                    // font fields filled in steps 1 to 12.
                    fontPlay = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\menu_play");
                }
                else if (Loading == 45)
                {
                    // Step 45 sets the sprite of the existing Aide object from aide_bouton.
                    Aide.sprite = Content.Load<Texture2D>("Sprites\\aide_bouton");
                }
                else if (Loading == 46)
                {
                    // loadingTexture is only assigned here at step 46. Any code that draws it
                    // while steps 0 to 45 are still pending sees the value the field held before
                    // this step.
                    loadingTexture = Content.Load<Texture2D>("Sprites\\rond_font_memoire");
                }
                else if (Loading == 47)
                {
                    // Steps 47 to 52 each load one texture from the Francais\\Gameplay subfolder
                    // into its own HTPplay field. The asset name at step 50 is connection, not
                    // matching the field name.
                    HTPplayCouleur = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\Gameplay\\couleur");
                }
                else if (Loading == 48)
                {
                    HTPplayJoueur = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\Gameplay\\joueur");
                }
                else if (Loading == 49)
                {
                    HTPplayManette = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\Gameplay\\manette");
                }
                else if (Loading == 50)
                {
                    HTPplayConnexion = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\Gameplay\\connection");
                }
                else if (Loading == 51)
                {
                    HTPplayNiveau = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\Gameplay\\niveau");
                }
                else if (Loading == 52)
                {
                    HTPplayScore = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\Gameplay\\score");
                }
                else if (Loading == 53)
                {
                    // Steps 53 and 54 assign the sprites of the existing Acheter and vueLevel
                    // objects from the Francais folder.
                    Acheter.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\Acheter");
                }
                else if (Loading == 54)
                {
                    vueLevel.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\niveaux");
                }
                else if (Loading == 55)
                {
                    // Steps 55 to 58 load one texture each from the Francais\\GameMode subfolder
                    // into separate HTPmode fields.
                    HTPmodeClassic = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\GameMode\\HTPclassic");
                }
                else if (Loading == 56)
                {
                    HTPmodeCanon = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\GameMode\\HTPcanon");
                }
                else if (Loading == 57)
                {
                    HTPmodeMemoire = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\GameMode\\HTPmemoire");
                }
                else if (Loading == 58)
                {
                    HTPmodeSurvie = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\GameMode\\HTPsurvie");
                }
                else if (Loading == 59)
                {
                    // Step 59 performs two reads: it sets pressStart's sprite, and it builds
                    // DemoSave around a second texture.
                    pressStart.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\press_Start_fr");
                    // DemoSave is replaced with a newly constructed GameObject each time this step
                    // runs. If step 59 ran twice, a second object would be created and the
                    // reference to the first would be dropped from this field.
                    DemoSave = new GameObject(Content.Load<Texture2D>("Sprites\\Menu\\Francais\\DemoSave"));
                }
                else if (Loading == 60)
                {
                    // From step 60 onward, TexteBonusMalus.sprite is loaded many times from both
                    // the Francais and Anglais BonusMalus folders. The sprite keeps only the last
                    // assignment, while every name loaded stays cached by the ContentManager.
                    // After this step it holds the Anglais Malus_invisible texture.
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Malus_invisible");
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Malus_invisible");
                }
                else if (Loading == 61)
                {
                    // Steps 61 and 62 fill Pconnected1 to Pconnected4, two per step, all from the
                    // Francais folder.
                    Pconnected1 = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\joueur1");
                    Pconnected2 = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\joueur2");
                }
                else if (Loading == 62)
                {
                    Pconnected3 = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\joueur3");
                    Pconnected4 = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\joueur4");
                }
                else if (Loading == 63)
                {
                    // Steps 63 and 64 each do a single read of Bonus_vies, first from the Anglais
                    // folder and then from the Francais one.
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_vies");
                }
                else if (Loading == 64)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_vies");
                }
                else if (Loading == 65)
                {
                    // Joueur1's sprite first gets barre_multicolor at step 65. Steps 93 to 96
                    // replace it in turn, so after step 96 it holds barre_X.
                    Joueur1.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_multicolor");
                }
                else if (Loading == 66)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_protect");
                }
                else if (Loading == 67)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_protect");
                }
                else if (Loading == 68)
                {
                    // Steps 68 and 71 to 76 each read the same asset name from both language
                    // folders in one call. Example at step 71: the sprite ends with the Francais
                    // Bonus_color, the second of the two reads.
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_ralenti");
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_ralenti");
                }
                else if (Loading == 69)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_tire");
                }
                else if (Loading == 70)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_tire");
                }
                else if (Loading == 71)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_color");
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_color");
                }
                else if (Loading == 72)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_vortex");
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_vortex");
                }
                else if (Loading == 73)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_bombe");
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_bombe");
                }
                else if (Loading == 74)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_mult2");
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_mult2");
                }
                else if (Loading == 75)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_mult3");
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_mult3");
                }
                else if (Loading == 76)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_mult4");
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_mult4");
                    
                }
                else if (Loading == 77)
                {
                    // Trace of the two tables. At step 77 tableauStat gets stats and tableauNiveau
                    // gets stats_Niveau. At step 78 tableauNiveau becomes stats_Temps and
                    // tableauStat becomes the Anglais stats_ang. At step 79 tableauNiveau ends as
                    // the Anglais stats_Temps.
                    tableauStat.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\stats");
                    tableauNiveau.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\stats_Niveau");
                }
                else if (Loading == 78)
                {
                    tableauNiveau.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\stats_Temps");
                    tableauStat.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\stats_ang");
                }
                else if (Loading == 79)
                {
                    tableauNiveau.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\stats_Niveau");
                    tableauNiveau.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\stats_Temps");
                }
                else if (Loading == 80)
                {
                    // Steps 80 to 87 each do one read, alternating between the Anglais and
                    // Francais folders. Because each step overwrites the sprite, after step 87
                    // TexteBonusMalus holds the Francais Bonus_stopX.
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_multiplicateur");
                }
                else if (Loading == 81)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_multiplicateur");
                }
                else if (Loading == 82)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Malus_color");
                }
                else if (Loading == 83)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Malus_color");
                }
                else if (Loading == 84)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_centreX");
                }
                else if (Loading == 85)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_centreX");
                }
                else if (Loading == 86)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_stopX");
                }
                else if (Loading == 87)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_stopX");
                }
                else if (Loading == 88)
                {
                    // Step 88 moves tableauStat on to stats_autre and fills vueStatStyle. Step 89
                    // then replaces tableauStat with stats_autre_ang from the Anglais folder.
                    tableauStat.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\stats_autre");
                    vueStatStyle.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\choix_style");
                    
                }
                else if (Loading == 89)
                {
                    tableauStat.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\stats_autre_ang");
                }
                else if (Loading == 90)
                {
                    // Steps 90 and 91 each read one asset name from both language folders, and the
                    // Anglais copy is the one left in the sprite.
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Malus_taille");
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Malus_taille");
                }
                else if (Loading == 91)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Malus_vie");
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Malus_vie");
                }
                else if (Loading == 92)
                {
                    // Step 92 fills vueStatMode. The three vueStat objects are set at steps 12, 88
                    // and 92, so each becomes available at a different point in the sequence.
                    vueStatMode.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\choix_mode");
                }
                else if (Loading == 93)
                {
                    // Steps 93 to 96 each assign one Barre texture to Joueur1's sprite, in the
                    // order Y, B, A, X.
                    Joueur1.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_Y");
                }
                else if (Loading == 94)
                {
                    Joueur1.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_B");
                }
                else if (Loading == 95)
                {
                    Joueur1.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_A");
                }
                else if (Loading == 96)
                {
                    Joueur1.sprite = Content.Load<Texture2D>("Sprites\\Barre\\barre_X");
                }
                else if (Loading == 97)
                {
                    // Steps 97 to 99 each read from both language folders. After step 99, the last
                    // numbered step, TexteBonusMalus.sprite holds the Anglais Malus_sens texture.
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Malus_direction");
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Malus_direction");
                }
                else if (Loading == 98)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Bonus_taille");
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Bonus_taille");
                }
                else if (Loading == 99)
                {
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Francais\\BonusMalus\\Malus_sens");
                    TexteBonusMalus.sprite = Content.Load<Texture2D>("Sprites\\Menu\\Anglais\\BonusMalus\\Malus_sens");
                }
                else if (Loading >= 100)
                {
                    // The end test is 100 or more rather than exactly 100, so a Loading that jumps
                    // past 100 still finishes the sequence. MenuFont is hidden in the same call
                    // that sets the flag, so the two changes always happen together.
                    MenuFont.visible = false;
                    // This is the only place in the method that changes ColorLoading. Once it is
                    // true, the guard at the top skips every later call, whatever value Loading
                    // holds.
                    ColorLoading = true;
                }
            }
        }
        #endregion
    }
}
