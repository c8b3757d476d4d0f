/*
 * Holds one sprite-based game entity's state as public fields open to direct reads and writes,
 * with a constructor that binds a texture and derives the sprite's center point from it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Color_I
{
    class GameObject
    {
        public Texture2D sprite;
        public Texture2D GetData;
        public Vector2 position, scale;
        public Vector2 center, velocity, velocityAdd;
        public float taille;
        public float rotation = 0;
        public float vitenemi = 100, vie = 1, color, temps = 200, score, vitesse, viteX, viteY, points;
        public float difX, difY;
        public float Red, Green, Blue, Alpha = 1, HTPalpha = 1;
        public float player;
        public float decal;
        public float scaleM = 1;
        public float canon;
        public float vitCanon;
        public float effect;
        public float number;
        public float NbMemoire;
        public float maxX, minX;
        public float joueur;
        public float death = 1;
        public float ejectX, ejectY, mult;
        /// <summary>
        /// Fields without initializers take their type defaults, so alive and the other flags here
        /// start false while resus starts true.
        /// </summary>
        public bool alive, vortex, malus, touche, resus = true, calcule, contact, enjeu, boujX;
        public string text = "O";
        public bool explo;
        public bool visible;
        public bool bombe, stopX, centreX;
        public int frameX;
        public int frameY;
        public bool sound;
        public bool crea;
        public bool scaleChange;
        public float boujaleat;
        public float type = 1;
        public Color couleur;
        public bool miss,memoire;
        public GameObject(Texture2D loadedTexture)
        {
            sprite = loadedTexture;
            // Width and Height are divided as integers before becoming floats, so a 33x20 texture
            // yields center (16, 10), not (16.5, 10); a null texture throws here.
            center = new Vector2(sprite.Width / 2, sprite.Height / 2);
        }
    }
}
