/*
 * Runs one frame of enemy logic for the cannon survival mode. A wave value rises and falls between
 * a quarter of NbWaves and NbWaves, pausing at each peak. That value shortens the countdown in
 * timeSurvie, and each time the countdown expires the newCrea latch revives one dead enemy from
 * multienemi. Every living enemy then goes through a fixed order of steps: collision with shots,
 * bombs, the vortex, the cannon base and boulets; movement; fading; scaling; malus pickup; sprite
 * choice. After an enemy is touched it is scored once on the next call (calcule), then handed to
 * the shared explosion fields, then parked off-screen and marked dead so it can be spawned again.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Color_I
{
    public partial class Version_3 : Game
    {
        /// <summary>
        /// True while Waves is held at its peak; the wave value does not move until TimeWaves runs
        /// out.
        /// </summary>
        private bool stopWaves = false;
        /// <summary>
        /// Latch set once timeSurvie reaches zero and cleared by the next spawn, so each expiry of
        /// the countdown revives exactly one enemy.
        /// </summary>
        private bool newCrea = false;
        /// <summary>
        /// When true, every living enemy's scale is forced to twice scaleM instead of shrinking
        /// toward taille * scaleM.
        /// </summary>
        private bool okScale = false;
        /// <summary>
        /// When true, no dead enemy is revived, although living enemies keep updating.
        /// </summary>
        private bool okPause = false;
        /// <summary>
        /// Set to true once an explosion's position and colour have been copied into exploX, exploY
        /// and exploColor.
        /// </summary>
        private bool goExplo = false;

        /// <summary>
        /// Must be called once per frame. Every step is divided by okRalenti and SlowPause, so
        /// larger values of either slow the whole mode down proportionally, and zero in either
        /// gives infinite or NaN steps.
        /// </summary>
        public void UpdateEnemiSCanon()
        {
            // Peak phase: the wave has climbed to NbWaves, so it is held for TimeWaves before it
            // starts to fall.
            if (this.upWaves && this.Waves >= this.NbWaves)
            {
                // Once the hold timer has run out, the next peak is raised and the hold that
                // follows it is made longer.
                if (this.TimeWaves <= 0f)
                {
                    this.stopWaves = false;
                    // The cap is tested before adding, so NbWaves can reach 52 (50 becomes 52) and
                    // then stops growing.
                    if (this.NbWaves <= 50f)
                    {
                        this.NbWaves += 2f;
                    }
                    // Each peak holds 5 units longer than the one before. With TimeWaves2 at 5,
                    // the hold lasts 5 / 0.1 = 50 calls at unit slow factors; the next one lasts
                    // 100 calls.
                    this.TimeWaves2 += 5f;
                    this.TimeWaves = this.TimeWaves2;
                    this.upWaves = false;
                }
                else
                {
                    if (!this.stopWaves)
                    {
                        this.stopWaves = true;
                    }
                    // The hold timer drains at 0.1 per call, while Waves itself drains at 0.05.
                    this.TimeWaves -= 0.1f / this.okRalenti / this.SlowPause;
                }
            }
            else if (!this.upWaves && this.Waves <= this.NbWaves / 4f)
            {
                // Trough reached: the wave turns upward again at a quarter of NbWaves. For
                // example, with NbWaves 10 it turns at 2.5 and climbs back to 10 in 150 calls at
                // 0.05 per call.
                this.upWaves = true;
            }
            // Waves only moves outside the peak hold; stopWaves is set on the first held call and
            // cleared when the hold ends.
            if (!this.stopWaves)
            {
                if (this.upWaves)
                {
                    this.Waves += 0.05f / this.okRalenti / this.SlowPause;
                }
                else
                {
                    this.Waves -= 0.05f / this.okRalenti / this.SlowPause;
                }
            }
            // Spawn countdown: when it is at or below zero, a spawn is requested. The request
            // waits in newCrea until a dead enemy is available and chronoLevel allows it.
            if (this.timeSurvie <= 0f)
            {
                if (!this.newCrea)
                {
                    this.newCrea = true;
                }
            }
            else
            {
                // Counts down one unit per call at unit slow factors; it is refilled only when an
                // enemy is actually spawned.
                this.timeSurvie -= 1f / this.okRalenti / this.SlowPause;
            }
            // The spawn check comes before the update in the same iteration, so a freshly revived
            // enemy also moves and collides on the call that creates it.
            foreach (GameObject enemi in this.multienemi)
            {
                // Only dead pool entries are reused. Clearing newCrea at the end of this block
                // stops any later entry in the same loop from also spawning.
                if (!this.okPause && this.chronoLevel <= 0f && this.newCrea && !enemi.alive)
                {
                    // Next(4) yields 0 to 3, so exactly one colour branch runs. Higher colours
                    // give more points and a larger multiplier step: green 1 point and 0.5, red 2
                    // and 1, blue 3 and 1.5, yellow 4 and 2.
                    enemi.color = this.random.Next(4);
                    if (enemi.color == 0f)
                    {
                        enemi.points = 1f;
                        enemi.mult = 0.5f;
                        enemi.couleur = new Color(0, 230, 20);
                    }
                    else if (enemi.color == 1f)
                    {
                        enemi.points = 2f;
                        enemi.mult = 1f;
                        enemi.couleur = new Color(255, 0, 0);
                    }
                    else if (enemi.color == 2f)
                    {
                        enemi.points = 3f;
                        enemi.mult = 1.5f;
                        enemi.couleur = new Color(0, 170, 255);
                    }
                    else if (enemi.color == 3f)
                    {
                        enemi.points = 4f;
                        enemi.mult = 2f;
                        enemi.couleur = new Color(255, 220, 0);
                    }
                    // Picks one of four edges to enter from: 0 top, 1 right, 2 bottom, 3 left.
                    // Each edge keeps a 17.5 margin from the bars and the screen edges.
                    enemi.canon = this.random.Next(4);
                    if (enemi.canon == 0f)
                    {
                        // Random.Next throws if its argument is negative, so EnemiD must be at
                        // least 35 here and on the bottom edge.
                        enemi.position.X = this.barreG.position.X + 17.5f + this.random.Next((int)(this.EnemiD - 35f));
                        enemi.position.Y = 17.5f;
                    }
                    else if (enemi.canon == 1f)
                    {
                        // Random.Next throws if its argument is negative, so the back buffer must
                        // be at least 35 pixels tall here and on the left edge.
                        enemi.position.X = this.barreD.position.X - 17.5f;
                        enemi.position.Y = 17.5f + this.random.Next(this.graphics.PreferredBackBufferHeight - 35);
                    }
                    else if (enemi.canon == 2f)
                    {
                        enemi.position.X = this.barreG.position.X + 17.5f + this.random.Next((int)(this.EnemiD - 35f));
                        enemi.position.Y = this.graphics.PreferredBackBufferHeight - 17.5f;
                    }
                    else if (enemi.canon == 3f)
                    {
                        enemi.position.X = this.barreG.position.X + 17.5f;
                        enemi.position.Y = 17.5f + this.random.Next(this.graphics.PreferredBackBufferHeight - 35);
                    }
                    // The speed factor grows with colour: 0.5 for green up to 0.875 for yellow. It
                    // is applied twice in the movement formula, so yellow moves about 3 times as
                    // fast as green over the same distance.
                    enemi.decal = 0.5f + enemi.color / 8f;
                    // Velocity is the full, unnormalised offset from the spawn point to the cannon
                    // base. Movement takes a fixed fraction of it per call, so enemies from far
                    // edges move faster and every enemy of a given colour needs the same number of
                    // calls to arrive.
                    enemi.velocity.X = this.CanonSocle.position.X - enemi.position.X;
                    enemi.velocity.Y = this.CanonSocle.position.Y - enemi.position.Y;
                    // The modifiers are reset because a reused pool entry may still carry a malus,
                    // a penalty speed or a fade from its previous life.
                    enemi.vitesse = 0f;
                    enemi.vie = 0f;
                    enemi.Alpha = 1f;
                    enemi.scale = new Vector2(1f, 1f);
                    enemi.taille = 1f;
                    // frameX keeps the colour chosen at spawn; the malus recolouring compares
                    // against it to detect a roll that picks the same colour.
                    enemi.frameX = (int)enemi.color;
                    enemi.calcule = true;
                    // -1 matches no sprite type, so the sprite selection further down always loads
                    // a texture on the first update.
                    enemi.type = -1f;
                    enemi.boujaleat = this.random.Next(2);
                    // The spawn-time offset is kept in difX and difY, because velocity itself may
                    // be read elsewhere.
                    enemi.difX = enemi.velocity.X;
                    enemi.difY = enemi.velocity.Y;
                    // The pool index is recorded here and is copied into Effectmini when the enemy
                    // is scored.
                    enemi.number = this.NBenemi;
                    enemi.vortex = false;
                    enemi.malus = false;
                    enemi.bombe = false;
                    enemi.viteX = 1f;
                    enemi.stopX = false;
                    enemi.centreX = false;
                    // Cannon damage per hit is 1 by default; one malus raises it to 2.
                    enemi.death = 1f;
                    enemi.scaleChange = false;
                    enemi.scaleM = 1f;
                    enemi.effect = 1f;
                    enemi.touche = false;
                    enemi.miss = false;
                    enemi.visible = true;
                    enemi.enjeu = false;
                    enemi.explo = false;
                    if (enemi.color == 0f)
                    {
                        this.soundBank.PlayCue("crea_2");
                    }
                    else if (enemi.color == 1f)
                    {
                        this.soundBank.PlayCue("crea_3");
                    }
                    else if (enemi.color == 2f)
                    {
                        this.soundBank.PlayCue("crea_1");
                    }
                    else if (enemi.color == 3f)
                    {
                        this.soundBank.PlayCue("crea_4");
                    }
                    enemi.alive = true;
                    // Higher waves shorten the gap between spawns. For example, at Waves 10 the
                    // next spawn comes 60 calls later, and at the wave cap of 52 it comes 18 calls
                    // later.
                    this.timeSurvie = 70f - this.Waves;
                    this.newCrea = false;
                }
                // Living enemies go through three stages in order: untouched play (touche false),
                // one-time scoring (calcule still true), then explosion hand-off and recycling.
                if (enemi.alive)
                {
                    // Untouched stage: the first matching branch of the chain shots, bomb, vortex,
                    // cannon base decides the hit. Boulets are then checked separately.
                    if (!enemi.touche)
                    {
                        // Shots are boxes 8 wide and 14 tall whose position is their top-left
                        // corner. The enemy is a box of half-size 15 times its scale around its
                        // centre.
                        if (this.okTire)
                        {
                            foreach (GameObject singleTire in this.multiTire)
                            {
                                // Checking !enemi.touche inside the loop lets only the first
                                // overlapping shot register; later shots in the list pass through
                                // this enemy.
                                if (singleTire.alive && !enemi.touche && enemi.position.X + 15f * enemi.scale.X >= singleTire.position.X && enemi.position.X - 15f * enemi.scale.X <= singleTire.position.X + 8f && enemi.position.Y + 15f * enemi.scale.Y >= singleTire.position.Y && enemi.position.Y - 15f * enemi.scale.Y <= singleTire.position.Y + 14f)
                                {
                                    // The hit is credited to the shot's owner. The current streak
                                    // (maxPxSaveSuite) is raised, and PxSaveSuite records the
                                    // highest streak reached so far.
                                    if (singleTire.joueur == 1f)
                                    {
                                        this.P1SaveValide += 1f;
                                        this.P1SaveTouch += 1f;
                                        this.maxP1SaveSuite += 1f;
                                        this.P1SavePlay += 1f;
                                        if (this.P1SaveSuite < this.maxP1SaveSuite)
                                        {
                                            this.P1SaveSuite = this.maxP1SaveSuite;
                                        }
                                        this.contactJoueur = 1f;
                                    }
                                    else if (singleTire.joueur == 2f)
                                    {
                                        this.P2SaveValide += 1f;
                                        this.P2SaveTouch += 1f;
                                        this.maxP2SaveSuite += 1f;
                                        this.P2SavePlay += 1f;
                                        if (this.P2SaveSuite < this.maxP2SaveSuite)
                                        {
                                            this.P2SaveSuite = this.maxP2SaveSuite;
                                        }
                                        this.contactJoueur = 2f;
                                    }
                                    else if (singleTire.joueur == 3f)
                                    {
                                        this.P3SaveValide += 1f;
                                        this.P3SaveTouch += 1f;
                                        this.maxP3SaveSuite += 1f;
                                        this.P3SavePlay += 1f;
                                        if (this.P3SaveSuite < this.maxP3SaveSuite)
                                        {
                                            this.P3SaveSuite = this.maxP3SaveSuite;
                                        }
                                        this.contactJoueur = 3f;
                                    }
                                    else if (singleTire.joueur == 4f)
                                    {
                                        this.P4SaveValide += 1f;
                                        this.P4SaveTouch += 1f;
                                        this.maxP4SaveSuite += 1f;
                                        this.P4SavePlay += 1f;
                                        if (this.P4SaveSuite < this.maxP4SaveSuite)
                                        {
                                            this.P4SaveSuite = this.maxP4SaveSuite;
                                        }
                                        this.contactJoueur = 4f;
                                    }
                                    // A shot always counts as a good hit, whatever the colour.
                                    // Both the shot and the enemy are consumed, and the enemy will
                                    // explode.
                                    this.NBCouleur += enemi.mult;
                                    singleTire.alive = false;
                                    enemi.explo = true;
                                    enemi.touche = true;
                                    enemi.contact = true;
                                }
                            }
                        }
                        else if (this.okBombe)
                        {
                            // While okBombe is set, every living untouched enemy is hit on this
                            // call. Each of the four players gets the same credit, and
                            // contactJoueur 5 marks the hit as shared rather than owned.
                            this.P1SaveValide += 1f;
                            this.P1SaveTouch += 1f;
                            this.maxP1SaveSuite += 1f;
                            this.P1SavePlay += 1f;
                            if (this.P1SaveSuite < this.maxP1SaveSuite)
                            {
                                this.P1SaveSuite = this.maxP1SaveSuite;
                            }
                            this.P2SaveValide += 1f;
                            this.P2SaveTouch += 1f;
                            this.maxP2SaveSuite += 1f;
                            this.P2SavePlay += 1f;
                            if (this.P2SaveSuite < this.maxP2SaveSuite)
                            {
                                this.P2SaveSuite = this.maxP2SaveSuite;
                            }
                            this.P3SaveValide += 1f;
                            this.P3SaveTouch += 1f;
                            this.maxP3SaveSuite += 1f;
                            this.P3SavePlay += 1f;
                            if (this.P3SaveSuite < this.maxP3SaveSuite)
                            {
                                this.P3SaveSuite = this.maxP3SaveSuite;
                            }
                            this.P4SaveValide += 1f;
                            this.P4SaveTouch += 1f;
                            this.maxP4SaveSuite += 1f;
                            this.P4SavePlay += 1f;
                            if (this.P4SaveSuite < this.maxP4SaveSuite)
                            {
                                this.P4SaveSuite = this.maxP4SaveSuite;
                            }
                            this.NBCouleur += enemi.mult;
                            this.contactJoueur = 5f;
                            enemi.explo = true;
                            enemi.contact = true;
                            enemi.bombe = true;
                            enemi.touche = true;
                        }
                        else if (this.Vortex.alive && this.Vortex.color == enemi.color)
                        {
                            // A vortex of the same colour pulls the enemy in. It only counts as
                            // collected once its centre is within 30 units of centre on both axes.
                            if (enemi.position.X >= this.centre.X - 30f && enemi.position.X <= this.centre.X + 30f && enemi.position.Y >= this.centre.Y - 30f && enemi.position.Y <= this.centre.Y + 30f)
                            {
                                this.P1SaveValide += 1f;
                                this.P1SaveTouch += 1f;
                                this.maxP1SaveSuite += 1f;
                                this.P1SavePlay += 1f;
                                if (this.P1SaveSuite < this.maxP1SaveSuite)
                                {
                                    this.P1SaveSuite = this.maxP1SaveSuite;
                                }
                                this.P2SaveValide += 1f;
                                this.P2SaveTouch += 1f;
                                this.maxP2SaveSuite += 1f;
                                this.P2SavePlay += 1f;
                                if (this.P2SaveSuite < this.maxP2SaveSuite)
                                {
                                    this.P2SaveSuite = this.maxP2SaveSuite;
                                }
                                this.P3SaveValide += 1f;
                                this.P3SaveTouch += 1f;
                                this.maxP3SaveSuite += 1f;
                                this.P3SavePlay += 1f;
                                if (this.P3SaveSuite < this.maxP3SaveSuite)
                                {
                                    this.P3SaveSuite = this.maxP3SaveSuite;
                                }
                                this.P4SaveValide += 1f;
                                this.P4SaveTouch += 1f;
                                this.maxP4SaveSuite += 1f;
                                this.P4SavePlay += 1f;
                                if (this.P4SaveSuite < this.maxP4SaveSuite)
                                {
                                    this.P4SaveSuite = this.maxP4SaveSuite;
                                }
                                this.NBCouleur += enemi.mult;
                                this.contactJoueur = 5f;
                                enemi.contact = true;
                                // Collected enemies do not explode: the explosion stage is skipped
                                // and they go straight to recycling.
                                enemi.explo = false;
                                enemi.touche = true;
                            }
                            // The vortex flag stays set from the first matching call. Because of
                            // it, the enemy ignores the cannon base and boulets, and later calls
                            // keep pulling it even if the vortex colour changes.
                            enemi.vortex = true;
                        }
                        else if (!enemi.vortex && enemi.position.X + 15f * enemi.scale.X >= this.CanonSocle.position.X - this.CanonSocle.sprite.Width / 2 * 0.6f && enemi.position.X - 15f * enemi.scale.X <= this.CanonSocle.position.X + this.CanonSocle.sprite.Width / 2 * 0.6f && enemi.position.Y + 15f * enemi.scale.Y >= this.CanonSocle.position.Y - this.CanonSocle.sprite.Height / 2 * 0.6f && enemi.position.Y - 15f * enemi.scale.Y <= this.CanonSocle.position.Y + this.CanonSocle.sprite.Height / 2 * 0.6f)
                        {
                            // Reaching the cannon base is always a bad hit (contact false). Armour
                            // only suppresses the rumble and the damage.
                            if (!this.okArmure)
                            {
                                this.VibreLeft1 = 30f;
                                this.VibreLeft2 = 30f;
                                this.VibreLeft3 = 30f;
                                this.VibreLeft4 = 30f;
                                // The damage added to CanonVie.frameY is the enemy's death value:
                                // 1 normally, 2 after the matching malus.
                                this.CanonVie.frameY += (int)enemi.death;
                            }
                            enemi.contact = false;
                            enemi.explo = true;
                            enemi.touche = true;
                        }
                        // Boulets are tested even after a hit earlier on this call; the
                        // !enemi.touche test in the condition then skips them all.
                        foreach (GameObject Boulet in this.multiBoulet)
                        {
                            // Boulets are 15-unit squares centred on their position. Vortex
                            // enemies are immune while being pulled.
                            if (Boulet.alive && !enemi.touche && !enemi.vortex && enemi.position.X + 15f * enemi.scale.X >= Boulet.position.X - 7.5f && enemi.position.X - 15f * enemi.scale.X <= Boulet.position.X + 7.5f && enemi.position.Y + 15f * enemi.scale.Y >= Boulet.position.Y - 7.5f && enemi.position.Y - 15f * enemi.scale.Y <= Boulet.position.Y + 7.5f)
                            {
                                // Boulet colour 4 matches any enemy colour.
                                if (enemi.color == Boulet.color || Boulet.color == 4f)
                                {
                                    // A good boulet hit updates the hit, valid and streak
                                    // counters, but unlike a shot it does not increment
                                    // PxSavePlay.
                                    if (Boulet.joueur == 1f)
                                    {
                                        this.P1SaveValide += 1f;
                                        this.P1SaveTouch += 1f;
                                        this.maxP1SaveSuite += 1f;
                                        if (this.P1SaveSuite < this.maxP1SaveSuite)
                                        {
                                            this.P1SaveSuite = this.maxP1SaveSuite;
                                        }
                                    }
                                    else if (Boulet.joueur == 2f)
                                    {
                                        this.P2SaveValide += 1f;
                                        this.P2SaveTouch += 1f;
                                        this.maxP2SaveSuite += 1f;
                                        if (this.P2SaveSuite < this.maxP2SaveSuite)
                                        {
                                            this.P2SaveSuite = this.maxP2SaveSuite;
                                        }
                                    }
                                    else if (Boulet.joueur == 3f)
                                    {
                                        this.P3SaveValide += 1f;
                                        this.P3SaveTouch += 1f;
                                        this.maxP3SaveSuite += 1f;
                                        if (this.P3SaveSuite < this.maxP3SaveSuite)
                                        {
                                            this.P3SaveSuite = this.maxP3SaveSuite;
                                        }
                                    }
                                    else if (Boulet.joueur == 4f)
                                    {
                                        this.P4SaveValide += 1f;
                                        this.P4SaveTouch += 1f;
                                        this.maxP4SaveSuite += 1f;
                                        if (this.P4SaveSuite < this.maxP4SaveSuite)
                                        {
                                            this.P4SaveSuite = this.maxP4SaveSuite;
                                        }
                                    }
                                    this.NBCouleur += enemi.mult;
                                    enemi.contact = true;
                                    enemi.touche = true;
                                }
                                else
                                {
                                    // Wrong colour: the enemy is not destroyed (touche stays
                                    // false) and stays in play. The shooter's error count rises
                                    // and their current streak restarts at zero.
                                    if (Boulet.joueur == 1f)
                                    {
                                        this.P1SaveTouch += 1f;
                                        this.P1SaveErreur += 1f;
                                        this.maxP1SaveSuite = 0f;
                                        if (!this.okArmure)
                                        {
                                            this.VibreLeft1 = 15f;
                                        }
                                    }
                                    else if (Boulet.joueur == 2f)
                                    {
                                        this.P2SaveTouch += 1f;
                                        this.P2SaveErreur += 1f;
                                        this.maxP2SaveSuite = 0f;
                                        if (!this.okArmure)
                                        {
                                            this.VibreLeft2 = 15f;
                                        }
                                    }
                                    else if (Boulet.joueur == 3f)
                                    {
                                        this.P3SaveTouch += 1f;
                                        this.P3SaveErreur += 1f;
                                        this.maxP3SaveSuite = 0f;
                                        if (!this.okArmure)
                                        {
                                            this.VibreLeft3 = 15f;
                                        }
                                    }
                                    else if (Boulet.joueur == 4f)
                                    {
                                        this.P4SaveTouch += 1f;
                                        this.P4SaveErreur += 1f;
                                        this.maxP4SaveSuite = 0f;
                                        if (!this.okArmure)
                                        {
                                            this.VibreLeft4 = 15f;
                                        }
                                    }
                                    // Without armour, a wrong-colour boulet makes the enemy harder
                                    // in a way that depends on its colour.
                                    if (!this.okArmure)
                                    {
                                        if (enemi.color == 0f)
                                        {
                                            // Green is knocked back: at vitesse -100 the factor 1
                                            // + vitesse / 20 is -4, so it moves away from the
                                            // cannon four times as fast as it was approaching.
                                            enemi.vitesse -= 100f;
                                        }
                                        else if (enemi.color == 1f)
                                        {
                                            // Red shrinks by 0.2 per wrong hit, but only while
                                            // both its target size and current scale are at least
                                            // 0.3, so it never goes much below 0.1.
                                            if (enemi.taille >= 0.3f && enemi.scale.X >= 0.3f)
                                            {
                                                enemi.taille -= 0.2f;
                                            }
                                        }
                                        else if (enemi.color == 2f)
                                        {
                                            // Blue goes invisible: a positive vie fades it out and
                                            // then counts down while it is hidden (see the alpha
                                            // step below).
                                            enemi.vie = 50f;
                                        }
                                        else if (enemi.color == 3f)
                                        {
                                            // Yellow speeds up: at vitesse 50 the factor is 3.5.
                                            // The boost decays by 1 per call.
                                            enemi.vitesse += 50f;
                                        }
                                    }
                                    enemi.contact = false;
                                }
                                // Every boulet that overlaps is consumed, whether the hit was good
                                // or bad.
                                Boulet.alive = false;
                                enemi.explo = true;
                            }
                        }
                        // A vortex enemy moves a fixed fraction of its remaining distance toward
                        // centre each call. For example, with vitenemi 70 it covers 10% per call,
                        // so it approaches centre but never quite reaches it; the 30-unit capture
                        // box is what ends the pull.
                        if (enemi.vortex)
                        {
                            enemi.position.X = enemi.position.X + (this.centre.X - enemi.position.X) / enemi.vitenemi * 7f / this.okRalenti / this.SlowPause;
                            enemi.position.Y = enemi.position.Y + (this.centre.Y - enemi.position.Y) / enemi.vitenemi * 7f / this.okRalenti / this.SlowPause;
                            // If the vortex disappears before capture, the enemy is recycled at
                            // once with no score, sound or explosion.
                            if (!this.Vortex.alive)
                            {
                                enemi.position = new Vector2(-20f, -20f);
                                enemi.alive = false;
                            }
                        }
                        // Green recovers from knock-back by 1 per call: from -100 it takes 100
                        // calls to approach again. A positive vitesse is cleared immediately.
                        if (enemi.color == 0f)
                        {
                            if (enemi.vitesse < 0f)
                            {
                                // Knock-back ends early if the enemy leaves the playfield margins,
                                // so it turns around instead of drifting off-screen.
                                if (enemi.position.X > this.barreG.position.X + 17.5f && enemi.position.X < this.barreD.position.X - 17.5f && enemi.position.Y > 17.5f && enemi.position.Y < this.graphics.PreferredBackBufferHeight - 17.5f)
                                {
                                    enemi.vitesse += 1f;
                                }
                                else
                                {
                                    enemi.vitesse = 0f;
                                }
                            }
                            else
                            {
                                enemi.vitesse = 0f;
                            }
                        }
                        // Yellow's boost decays by 1 per call, so a boost of 50 lasts 50 calls.
                        // Any negative value is clamped to zero.
                        if (enemi.color == 3f)
                        {
                            if (enemi.vitesse > 0f)
                            {
                                enemi.vitesse -= 1f;
                            }
                            else
                            {
                                enemi.vitesse = 0f;
                            }
                        }
                        // Step = velocity * decal² * speed factor * viteX * player factor /
                        // (okRalenti * 550 * SlowPause). For example, green with one player and no
                        // modifiers moves 0.5 * 0.5 * 1 / 550 of its spawn offset per call, and
                        // arrives after 2200 calls. Four players multiply the speed by 1.75.
                        enemi.position.X = enemi.position.X + enemi.velocity.X * enemi.decal * (1f + enemi.vitesse / 20f) * enemi.viteX * enemi.decal * (0.75f + this.NbPlayer / 4f) / this.okRalenti / (550f * this.SlowPause);
                        enemi.position.Y = enemi.position.Y + enemi.velocity.Y * enemi.decal * (1f + enemi.vitesse / 20f) * enemi.viteX * enemi.decal * (0.75f + this.NbPlayer / 4f) / this.okRalenti / (550f * this.SlowPause);
                        // Alpha rises or falls by 0.05 per call. A blue enemy with vie 50 fades
                        // out in about 20 calls, stays hidden for about 50, then fades back in.
                        if (enemi.vie <= 0f)
                        {
                            if (!enemi.malus)
                            {
                                // A normal enemy fades back to full opacity.
                                if (enemi.Alpha < 1f)
                                {
                                    enemi.Alpha += 0.05f;
                                }
                            }
                            else if (enemi.Alpha < 0.3f)
                            {
                                // An enemy carrying a malus only fades in while its alpha is below
                                // 0.3. This keeps the translucency malus at about 0.3, while a
                                // malus enemy that is already opaque stays opaque.
                                enemi.Alpha += 0.05f;
                            }
                        }
                        else if (enemi.Alpha > 0f)
                        {
                            // vie is only counted down once the enemy is fully faded out, so the
                            // hidden time is added to the fade time.
                            enemi.Alpha -= 0.05f;
                        }
                        else
                        {
                            // vie is decremented only after alpha has dropped to zero or below.
                            enemi.vie -= 1f;
                        }
                        if (!this.okScale)
                        {
                            // Scale only shrinks, by 0.01 per call, toward taille * scaleM;
                            // nothing here grows it back. For example, a red enemy with taille 0.8
                            // takes 20 calls to go from 1 to 0.8.
                            if (enemi.scale.X > enemi.taille * enemi.scaleM)
                            {
                                enemi.scale.X = enemi.scale.X - 0.01f;
                                enemi.scale.Y = enemi.scale.X;
                            }
                        }
                        else
                        {
                            // Forced scale ignores taille, so red shrink penalties have no visible
                            // effect while okScale is true.
                            enemi.scale = new Vector2(2f * enemi.scaleM, 2f * enemi.scaleM);
                        }
                        // The malus area is a 100-unit square around MalusAleat. The !enemi.malus
                        // check means each enemy can take at most one malus in its life.
                        if (this.MalusAleat.alive && !enemi.malus && enemi.position.X + 15f * enemi.scale.X >= this.MalusAleat.position.X - 50f && enemi.position.X - 15f * enemi.scale.X <= this.MalusAleat.position.X + 50f && enemi.position.Y + 15f * enemi.scale.Y >= this.MalusAleat.position.Y - 50f && enemi.position.Y - 15f * enemi.scale.Y <= this.MalusAleat.position.Y + 50f)
                        {
                            if (this.MalusAleat.color == 0f)
                            {
                                // The roll is also stored in MalusAleat.vie, and the enemy's
                                // colour is overwritten before it is compared with the spawn
                                // colour.
                                this.MalusAleat.vie = this.random.Next(4);
                                enemi.color = this.MalusAleat.vie;
                                // If the roll equals the spawn colour, nothing else changes and
                                // malus stays false, so the enemy can be recoloured on a later
                                // call while still inside the area.
                                if (enemi.color == enemi.frameX)
                                {
                                    this.MalusAleat.vie = this.random.Next(4);
                                }
                                else
                                {
                                    if (enemi.color == 0f)
                                    {
                                        enemi.points = 1f;
                                        enemi.mult = 0.5f;
                                        enemi.couleur = new Color(0, 230, 20);
                                    }
                                    else if (enemi.color == 1f)
                                    {
                                        enemi.points = 2f;
                                        enemi.mult = 1f;
                                        enemi.couleur = new Color(255, 0, 0);
                                    }
                                    else if (enemi.color == 2f)
                                    {
                                        enemi.points = 3f;
                                        enemi.mult = 1.5f;
                                        enemi.couleur = new Color(0, 170, 255);
                                    }
                                    else if (enemi.color == 3f)
                                    {
                                        enemi.points = 4f;
                                        enemi.mult = 2f;
                                        enemi.couleur = new Color(255, 220, 0);
                                    }
                                    // Speed and frame follow the new colour, so a green enemy
                                    // turned yellow at once moves at yellow speed and can only be
                                    // hit by yellow boulets.
                                    enemi.decal = 0.5f + enemi.color / 8f;
                                    enemi.frameX = (int)enemi.color;
                                    enemi.malus = true;
                                }
                            }
                            else if (this.MalusAleat.color == 2f)
                            {
                                // viteX 2 doubles the movement step for the rest of the enemy's
                                // life.
                                enemi.viteX = 2f;
                                enemi.malus = true;
                            }
                            else if (this.MalusAleat.color == 3f)
                            {
                                // Halves the size the scale shrinks toward, or the forced size
                                // when okScale is set.
                                enemi.scaleM = 0.5f;
                                enemi.malus = true;
                            }
                            else if (this.MalusAleat.color == 4f)
                            {
                                // This enemy now deals 2 damage to the cannon and is drawn with
                                // sprite type 14.
                                enemi.death = 2f;
                                enemi.malus = true;
                            }
                            else if (this.MalusAleat.color == 5f)
                            {
                                // The enemy becomes translucent, and the fade-in cap for malus
                                // enemies keeps it near that level.
                                enemi.Alpha = 0.25f;
                                enemi.malus = true;
                            }
                        }
                        // typeEnemis is shared, but it is recomputed for every enemy, so each
                        // enemy gets the type its own state selects. In order of priority: double
                        // damage 14, armour 13, the active single player's chosen type,
                        // multiplayer 5.
                        if (enemi.death == 2f)
                        {
                            if (this.typeEnemis != 14f)
                            {
                                this.typeEnemis = 14f;
                            }
                        }
                        else if (this.okArmure)
                        {
                            // Armour is only checked after the death malus, so a double-damage
                            // enemy keeps type 14 even while armour is on.
                            if (this.typeEnemis != 13f)
                            {
                                this.typeEnemis = 13f;
                            }
                        }
                        else if (!this.multiplayer)
                        {
                            // In single player the first active player, from 1 to 4, decides the
                            // type.
                            if (this.activePlayer1)
                            {
                                if (this.typeEnemis != this.P1typeEnemis)
                                {
                                    this.typeEnemis = this.P1typeEnemis;
                                }
                            }
                            else if (this.activePlayer2)
                            {
                                if (this.typeEnemis != this.P2typeEnemis)
                                {
                                    this.typeEnemis = this.P2typeEnemis;
                                }
                            }
                            else if (this.activePlayer3)
                            {
                                if (this.typeEnemis != this.P3typeEnemis)
                                {
                                    this.typeEnemis = this.P3typeEnemis;
                                }
                            }
                            else if (this.activePlayer4 && this.typeEnemis != this.P4typeEnemis)
                            {
                                this.typeEnemis = this.P4typeEnemis;
                            }
                        }
                        else if (this.typeEnemis != 5f)
                        {
                            // Every multiplayer game uses type 5 unless armour or the death malus
                            // overrides it.
                            this.typeEnemis = 5f;
                        }
                        // The texture is reloaded only when the chosen type changes.
                        // ContentManager caches loaded assets, so repeated loads of the same name
                        // return the cached texture.
                        if (enemi.type != this.typeEnemis)
                        {
                            if (this.typeEnemis == 0f)
                            {
                                // typeEnemis n maps to the asset enemi_type(n+1). A value outside
                                // 0 to 14 loads nothing and leaves type unchanged, so the
                                // comparison is retried on every call.
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type1");
                                enemi.type = 0f;
                            }
                            else if (this.typeEnemis == 1f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type2");
                                enemi.type = 1f;
                            }
                            else if (this.typeEnemis == 2f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type3");
                                enemi.type = 2f;
                            }
                            else if (this.typeEnemis == 3f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type4");
                                enemi.type = 3f;
                            }
                            else if (this.typeEnemis == 4f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type5");
                                enemi.type = 4f;
                            }
                            else if (this.typeEnemis == 5f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type6");
                                enemi.type = 5f;
                            }
                            else if (this.typeEnemis == 6f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type7");
                                enemi.type = 6f;
                            }
                            else if (this.typeEnemis == 7f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type8");
                                enemi.type = 7f;
                            }
                            else if (this.typeEnemis == 8f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type9");
                                enemi.type = 8f;
                            }
                            else if (this.typeEnemis == 9f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type10");
                                enemi.type = 9f;
                            }
                            else if (this.typeEnemis == 10f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type11");
                                enemi.type = 10f;
                            }
                            else if (this.typeEnemis == 11f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type12");
                                enemi.type = 11f;
                            }
                            else if (this.typeEnemis == 12f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type13");
                                enemi.type = 12f;
                            }
                            else if (this.typeEnemis == 13f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type14");
                                enemi.type = 13f;
                            }
                            else if (this.typeEnemis == 14f)
                            {
                                enemi.sprite = base.Content.Load<Texture2D>("Sprites\\Couleurs\\enemi_type15");
                                enemi.type = 14f;
                            }
                        }
                    }
                    else if (enemi.calcule)
                    {
                        // Scoring stage, run exactly once because calcule is cleared at its end;
                        // contact tells a good hit from a bad one.
                        if (enemi.contact)
                        {
                            this.soundBank.PlayCue("touchgood");
                            // The multiplier grows by the colour's mult, scaled by level and
                            // multMult. For example, at levelup 0 and multMult 1 a yellow hit
                            // raises Multiplicateur from 1 to 3.
                            this.Multiplicateur += enemi.mult * (1f + this.levelup / 4f) * this.multMult;
                            // Points use the multiplier after this hit's increase. Continuing the
                            // example with all bonuses at zero, yellow adds 4 * 3 = 12 to
                            // maxpoints.
                            this.maxpoints += enemi.points * (1f + this.levelup / 4f) * (this.Multiplicateur + this.multBonus + this.BonusSuite + this.supBonus);
                            this.totalscore.resus = true;
                            this.niveauJeu += 1f;
                            // Revie only counts good hits while the cannon has taken damage
                            // (frameY above zero).
                            if (this.CanonVie.frameY > 0)
                            {
                                this.Revie += 1f;
                            }
                            this.suite += 1f;
                            this.compterScore = true;
                        }
                        else
                        {
                            this.soundBank.PlayCue("touchbad");
                            // With armour a bad hit costs nothing; the enemy's own score is zeroed
                            // instead.
                            if (this.okArmure)
                            {
                                enemi.score = 0f;
                                enemi.resus = true;
                            }
                            else
                            {
                                if (this.Multiplicateur > 1f)
                                {
                                    // Without armour a bad hit halves the multiplier, but only
                                    // when it is above 1. For example, 3 becomes 1.5, and 1.5
                                    // becomes 0.75, which then stays below 1.
                                    this.Multiplicateur -= this.Multiplicateur * 50f / 100f;
                                }
                                // A bad hit also clears Revie, the hit streak and its bonus.
                                this.Revie = 0f;
                                this.suite = 0f;
                                this.BonusSuite = 0f;
                                this.testBonusSuite = 0f;
                                this.totalscore.resus = false;
                            }
                        }
                        // exploExplo counts enemies between scoring and recycling. Vortex enemies
                        // are excluded here and again when they are recycled, so the count stays
                        // balanced.
                        if (!enemi.vortex)
                        {
                            this.exploExplo += 1f;
                        }
                        if (this.okArmure)
                        {
                            // Under armour the enemy takes a fixed translucent colour, which the
                            // explosion stage then copies into exploColor.
                            enemi.couleur = new Color(230, 120, 255, 170);
                        }
                        // These shared fields are set for every scored enemy, good or bad.
                        this.timeMulti = 30f;
                        this.totalscore.vie = 40f;
                        this.totalscore.Alpha = 0.5f;
                        this.totalscore.alive = true;
                        this.Effectmini = enemi.number;
                        this.Effectmax -= 1f;
                        // Clearing calcule moves the enemy to the explosion stage on the next
                        // call, or to recycling if explo is false.
                        enemi.calcule = false;
                    }
                    else if (enemi.explo)
                    {
                        // Explosions are staggered through exploType and exploType2. For example,
                        // with both at 0: the first call raises exploType to 3; the next call
                        // fires and sets exploType2 to 2; a later enemy then raises exploType to 6
                        // and fires, leaving exploType2 at 4. Each explosion waits at least one
                        // call.
                        if (this.exploType < this.exploType2 + 3f)
                        {
                            this.exploType += 3f;
                        }
                        else
                        {
                            // The explosion is handed off through single shared fields plus
                            // goExplo, with position and colour taken from the enemy's final
                            // state.
                            this.exploX = enemi.position.X;
                            this.exploY = enemi.position.Y;
                            this.exploColor = enemi.couleur;
                            this.goExplo = true;
                            // exploType2 advances by 2 per explosion while exploType advances by 3
                            // per wait, so each explosion after the first waits exactly one call.
                            this.exploType2 += 2f;
                            enemi.explo = false;
                        }
                    }
                    else
                    {
                        // Matches the increment made at scoring, so exploExplo returns to its
                        // previous value for each non-vortex enemy.
                        if (!enemi.vortex)
                        {
                            this.exploExplo -= 1f;
                        }
                        // The enemy is parked off-screen and marked dead, which makes it eligible
                        // again for the spawn check at the top of the loop.
                        enemi.position = new Vector2(-20f, -20f);
                        enemi.alive = false;
                    }
                }
            }
        }
    }
}
