/*
 * Loads one entry from a fixed table of 50 player profiles for each of two sides, left and right,
 * and pushes it into the scene on every physics step. FixedUpdate first wraps each side's index
 * into 1..50. It then calls PlayerData to copy that entry's stats, play style, appearance codes
 * and name into the side's fields, and writes those fields onto the side's two player objects and
 * their All_Player components. Last, it rebuilds the labels: stat text and tint, mentality, the
 * level line and the name font size. The public step methods and Random_Player only change the
 * indexes, and the next FixedUpdate picks the change up.
 */
using UnityEngine;
using TMPro;

public class PlayerManager : MonoBehaviour
{
    /// <summary>
    /// Left side's table index. FixedUpdate wraps it into 1..50 before each lookup, so it can hold
    /// 0 or 51 for a moment after a step method runs.
    /// </summary>
    public int Num_P_L;
    /// <summary>
    /// Right side's table index, wrapped the same way as Num_P_L.
    /// </summary>
    public int Num_P_R;
    public int Num_C_L;
    public int Num_C_R;
    /// <summary>
    /// PlayerData rewrites these per-side stat fields on every FixedUpdate, so a value set on them
    /// from outside lasts only until the next physics step.
    /// </summary>
    public float Speed_L;
    public float Speed_R;
    public float Agility_L;
    public float Agility_R;
    public float Shot_L;
    public float Shot_R;
    public float Defend_L;
    public float Defend_R;
    public float Jump_L;
    public float Jump_R;
    public float Mass_L;
    public float Mass_R;
    public float Stamina_L;
    public float Stamina_R;
    public float BallControl_L;
    public float BallControl_R;
    /// <summary>
    /// Private play style strings, set only through PlayerData and shown after the "PlayStyle -  "
    /// prefix.
    /// </summary>
    string PlayStyle_L;
    string PlayStyle_R;
    /// <summary>
    /// PlayerData writes the table's mentality here, but this class never reads these two fields;
    /// the players and the mentality labels use the _V2 fields instead.
    /// </summary>
    public float mentality_L ;
    public float mentality_R ;
    /// <summary>
    /// Mentality pushed to the players and mapped to the label text (0 Defense, 1 Normal, 2
    /// Attack). This class reads these fields but never assigns them, so their value comes from
    /// outside the class.
    /// </summary>
    public float mentality_L_V2;
    public float mentality_R_V2;
    /// <summary>
    /// Appearance codes copied from the table and forwarded unchanged to the All_Player components.
    /// This class does not interpret the numbers.
    /// </summary>
    public float Hair_Color_L;
    public float Hair_Color_R;
    public float Body_Color_L;
    public float Body_Color_R ;
    public float uniforms_Color_L ;
    public float uniforms_Color_R ;
    /// <summary>
    /// Name labels. PlayerData writes the selected entry's name here, and FixedUpdate then sets the
    /// font size from the name's length.
    /// </summary>
    public TextMeshPro P_L;
    public TextMeshPro P_R;
    /// <summary>
    /// Stat labels, one per stat and side. Their text and color are rebuilt each physics step from
    /// the matching _L or _R field.
    /// </summary>
    public TextMeshPro Sp_L;
    public TextMeshPro Sp_R;
    public TextMeshPro Ag_L;
    public TextMeshPro Ag_R;
    public TextMeshPro Sh_L;
    public TextMeshPro Sh_R;
    public TextMeshPro De_L;
    public TextMeshPro De_R;
    public TextMeshPro Ju_L;
    public TextMeshPro Ju_R;
    public TextMeshPro Ma_L;
    public TextMeshPro Ma_R;
    public TextMeshPro St_L;
    public TextMeshPro St_R;
    /// <summary>
    /// Mentality labels, driven by mentality_L_V2 and mentality_R_V2 rather than by the table
    /// value.
    /// </summary>
    public TextMeshPro me_L;
    public TextMeshPro me_R;
    /// <summary>
    /// Ball control labels, shown on two lines as a star count.
    /// </summary>
    public TextMeshPro BC_L;
    public TextMeshPro BC_R;
    /// <summary>
    /// Play style labels.
    /// </summary>
    public TextMeshPro PS_L;
    public TextMeshPro PS_R;
    /// <summary>
    /// Public appearance targets that this class never assigns, unlike the player scripts, which
    /// are looked up. Each step both left components get the left codes and both right components
    /// get the right codes, so the two players on a side look alike.
    /// </summary>
    public All_Player  all_Player_L;
    public All_Player  all_Player_L2;
    public All_Player all_Player_R;
    public All_Player all_Player_R2;
    /// <summary>
    /// Shows the Level of the first Player_L and Player_R found, as "x Vs y".
    /// </summary>
    public TextMeshPro NVN;
    void Start()
    {
    }
    /// <summary>
    /// Rebuilds the whole state on every physics step in a fixed order: wrap the index, load the
    /// entry, push it to the players, then refresh the labels. Each side must load before it
    /// pushes; otherwise the players would get the values from the previous step's lookup.
    /// </summary>
    void FixedUpdate()
    {
        // Wraps past either end, so stepping beyond the last entry cycles to the first and back.
        // 51 becomes 1 and 0 becomes 50. A larger jump collapses the same way: 60 becomes 1 and -5
        // becomes 50, not a true modulo.
        if (Num_P_L > 50)
        {
            Num_P_L = 1;
        }
        if (Num_P_L < 1)
        {
            Num_P_L = 50;
        }
        // Loads the left entry into the _L fields and the P_L text. This call must follow the
        // wrap, because PlayerData matches no entry outside 1..50 and would then copy whatever its
        // scratch fields last held.
        PlayerData(Num_P_L, "L");
        // Each FindObjectOfType call searches the scene again and returns the first active
        // Player_L. If none exists it returns null, the assignment throws, and the rest of this
        // step is skipped.
        FindObjectOfType<Player_L>().P_Speed = Speed_L;
        FindObjectOfType<Player_L>().P_Agility = Agility_L;
        FindObjectOfType<Player_L>().P_Shot = Shot_L;
        FindObjectOfType<Player_L>().P_Defend = Defend_L;
        FindObjectOfType<Player_L>().P_Jump = Jump_L;
        FindObjectOfType<Player_L>().P_Mass = Mass_L;
        FindObjectOfType<Player_L>().P_stamina = Stamina_L;
        FindObjectOfType<Player_L>().P_BallControl = BallControl_L;
        FindObjectOfType<Player_L>().PlayStyle = PlayStyle_L;
        FindObjectOfType<Player_L>().P_mentality = mentality_L_V2;

        // Only the appearance codes go to the All_Player component; the stats go to the Player_L
        // script above.
        all_Player_L.Hair_Color = Hair_Color_L;
        all_Player_L.Body_Color = Body_Color_L;
        all_Player_L.uniforms_Color = uniforms_Color_L;
        // The second left player gets exactly the same values as the first, so both players on a
        // side share one table entry.
        FindObjectOfType<Player_L2>().P_Speed = Speed_L;
        FindObjectOfType<Player_L2>().P_Agility = Agility_L;
        FindObjectOfType<Player_L2>().P_Shot = Shot_L;
        FindObjectOfType<Player_L2>().P_Defend = Defend_L;
        FindObjectOfType<Player_L2>().P_Jump = Jump_L;
        FindObjectOfType<Player_L2>().P_Mass = Mass_L;
        FindObjectOfType<Player_L2>().P_stamina = Stamina_L;
        FindObjectOfType<Player_L2>().P_BallControl = BallControl_L;
        FindObjectOfType<Player_L2>().PlayStyle = PlayStyle_L;
        FindObjectOfType<Player_L2>().P_mentality = mentality_L_V2;

        all_Player_L2.Hair_Color = Hair_Color_L;
        all_Player_L2.Body_Color = Body_Color_L;
        all_Player_L2.uniforms_Color = uniforms_Color_L;

        
        // Same wrap as the left side: 51 becomes 1 and 0 becomes 50.
        if (Num_P_R > 50)
        {
            Num_P_R = 1;
        }
        if (Num_P_R < 1)
        {
            Num_P_R = 50;
        }
        // The right lookup reuses the scratch fields the left lookup just filled. The left values
        // are unaffected because the earlier call already copied them into the _L fields.
        PlayerData(Num_P_R, "R");
        // Searched again on each line, like the left side; a missing Player_R makes the lookup
        // return null and the assignment throw.
        FindObjectOfType<Player_R>().P_Speed = Speed_R;
        FindObjectOfType<Player_R>().P_Agility = Agility_R;
        FindObjectOfType<Player_R>().P_Shot = Shot_R;
        FindObjectOfType<Player_R>().P_Defend = Defend_R;
        FindObjectOfType<Player_R>().P_Jump = Jump_R;
        FindObjectOfType<Player_R>().P_Mass = Mass_R;
        FindObjectOfType<Player_R>().P_stamina = Stamina_R;
        FindObjectOfType<Player_R>().P_BallControl = BallControl_R;
        FindObjectOfType<Player_R>().PlayStyle = PlayStyle_R;
        FindObjectOfType<Player_R>().P_mentality = mentality_R_V2;

        // Right-side appearance codes go to the first right All_Player, then the same codes go to
        // all_Player_R2 below.
        all_Player_R.Hair_Color = Hair_Color_R;
        all_Player_R.Body_Color = Body_Color_R;
        all_Player_R.uniforms_Color = uniforms_Color_R;
        // The second right player mirrors the first one's stats exactly.
        FindObjectOfType<Player_R2>().P_Speed = Speed_R;
        FindObjectOfType<Player_R2>().P_Agility = Agility_R;
        FindObjectOfType<Player_R2>().P_Shot = Shot_R;
        FindObjectOfType<Player_R2>().P_Defend = Defend_R;
        FindObjectOfType<Player_R2>().P_Jump = Jump_R;
        FindObjectOfType<Player_R2>().P_Mass = Mass_R;
        FindObjectOfType<Player_R2>().P_stamina = Stamina_R;
        FindObjectOfType<Player_R2>().P_BallControl = BallControl_R;
        FindObjectOfType<Player_R2>().PlayStyle = PlayStyle_R;
        FindObjectOfType<Player_R2>().P_mentality = mentality_R_V2;

        all_Player_R2.Hair_Color = Hair_Color_R;
        all_Player_R2.Body_Color = Body_Color_R;
        all_Player_R2.uniforms_Color = uniforms_Color_R;
    
        //*****Speed****//
        Sp_L.color = new Vector4(Speed_L / 1000, Speed_L / 100, Speed_L / 100, 1f);
        // Each color channel divides the stat by 100 or by 1000: the /100 channels carry the hue
        // and the /1000 channels stay near zero. Speed 88 gives (0.088, 0.88, 0.88, 1), a cyan
        // tint, for this label and the left one above.
        Sp_R.color = new Vector4(Speed_R / 1000, Speed_R / 100, Speed_R / 100, 1f);
        //*****Agility****//
        Ag_L.color = new Vector4(Agility_L / 1000, Agility_L / 100, Agility_L / 100, 1f);
        // Agility uses the same cyan scheme as Speed: Agility 93 gives (0.093, 0.93, 0.93, 1).
        Ag_R.color = new Vector4(Agility_R / 1000, Agility_R / 100, Agility_R / 100, 1f);
        //*****Shot****//
        Sh_L.color = new Vector4(Shot_L / 100, Shot_L / 1000, Shot_L / 1000, 1f);
        // Shot and Defend put the /100 divisor on red, so Shot 98 gives (0.98, 0.098, 0.098, 1), a
        // red tint.
        Sh_R.color = new Vector4(Shot_R / 100, Shot_R / 1000, Shot_R / 1000, 1f);
        //*****Defend****//
        De_L.color = new Vector4(Defend_L / 100, Defend_L / 1000, Defend_L / 1000, 1f);
        // Defend 85 gives (0.85, 0.085, 0.085, 1).
        De_R.color = new Vector4(Defend_R / 100, Defend_R / 1000, Defend_R / 1000, 1f);
        //*****Jump****//
        Ju_L.color = new Vector4(Jump_L / 1000, Jump_L / 100, Jump_L / 1000, 1f);
        // Jump and Mass use only green: Jump 90 gives (0.09, 0.9, 0.09, 1).
        Ju_R.color = new Vector4(Jump_R / 1000, Jump_R / 100, Jump_R / 1000, 1f);
        //*****Mass****//
        Ma_L.color = new Vector4(Mass_L / 1000, Mass_L / 100, Mass_L / 1000, 1f);
        // Mass 84 gives (0.084, 0.84, 0.084, 1); higher mass gives a brighter green.
        Ma_R.color = new Vector4(Mass_R / 1000, Mass_R / 100, Mass_R / 1000, 1f);
        //*****Stamina****//
        St_L.color = new Vector4(Stamina_L / 100, Stamina_L / 100, Stamina_L / 1000, 1f);
        // Stamina lights red and green together: Stamina 87 gives (0.87, 0.87, 0.087, 1), a yellow
        // tint. A stat of 100 would reach 1.0 on its main channels.
        St_R.color = new Vector4(Stamina_R / 100, Stamina_R / 100, Stamina_R / 1000, 1f);
        // Float concatenation uses default formatting, so the whole numbers from the table print
        // without decimals, e.g. "Speed: 88".
        Sp_L.text = "Speed: " + Speed_L;
        Sp_R.text = "Speed: " + Speed_R;
        Ag_L.text = "Agility: " + Agility_L;
        Ag_R.text = "Agility: " + Agility_R;
        Sh_L.text = "Shot: " + Shot_L;
        Sh_R.text = "Shot: " + Shot_R;
        De_L.text = "Defend: " + Defend_L;
        De_R.text = "Defend: " + Defend_R;
        Ju_L.text = "Jump: " + Jump_L;
        Ju_R.text = "Jump: " + Jump_R;
        Ma_L.text = "Mass: " + Mass_L;
        Ma_R.text = "Mass: " + Mass_R;
        St_L.text = "Stamina: " + Stamina_L;
        St_R.text = "Stamina: " + Stamina_R;
        // The newline splits the label into two lines: BallControl 4 shows "Ball Control:" above
        // "4 Stars". Table values run from 0 to 5.
        BC_L.text = "Ball Control:" + "\n" + BallControl_L + " Stars";
        BC_R.text = "Ball Control:" + "\n" + BallControl_R + " Stars";
        // Uses the private play style copied in by PlayerData; an entry with "None" shows
        // "PlayStyle -  None".
        PS_L.text = "PlayStyle -  " + PlayStyle_L;
        PS_R.text = "PlayStyle -  " + PlayStyle_R;
        // Two more scene searches run each step. If Level holds a fraction, the "0" format rounds
        // it to a whole number, e.g. 3.6 shows as 4.
        NVN.text = FindObjectOfType<Player_L>().Level.ToString("0") + " Vs " + FindObjectOfType<Player_R>().Level.ToString("0");

        // These are exact float comparisons against 0, 1 and 2. Any other value, such as 1.5,
        // matches none of them and leaves the label with its previous text.
        if (mentality_L_V2 == 0)
        {
            me_L.text = "Defense";
        }
        if (mentality_L_V2 == 1)
        {
            me_L.text = "Normal";
        }
        if (mentality_L_V2 == 2)
        {
            me_L.text = "Attack";
        }
        // Same mapping for the right side; an unmatched value again keeps the previous text.
        if (mentality_R_V2 == 0)
        {
            me_R.text = "Defense";
        }
        if (mentality_R_V2 == 1)
        {
            me_R.text = "Normal";
        }
        if (mentality_R_V2 == 2)
        {
            me_R.text = "Attack";
        }
        // P_L.text was set by PlayerData earlier in this step, so the size follows the current
        // name. An 11-character name such as "Netherlands" gets 5, and a 9-character name such as
        // "Argentina" gets 7.
        if(P_L.text.Length > 10)
        {
            P_L.fontSize = 5f;
        }
        else
        {
            P_L.fontSize = 7f;
        }
        // Same rule for the right name: a name of exactly 10 characters still gets the larger
        // size, 7.
        if (P_R.text.Length > 10)
        {
            P_R.fontSize = 5f;
        }
        else
        {
            P_R.fontSize = 7f;
        }
    }
    /// <summary>
    /// Moves the left index up by one with no bounds check; the wrap in FixedUpdate turns 51 back
    /// into 1.
    /// </summary>
    public void Num_P_L1()
    {
        Num_P_L++;
    }
    /// <summary>
    /// Moves the right index up by one; FixedUpdate wraps 51 to 1.
    /// </summary>
    public void Num_P_R1()
    {
        Num_P_R++;
    }
    /// <summary>
    /// Moves the left index down by one; FixedUpdate turns 0 into 50.
    /// </summary>
    public void Num_P_L0()
    {
        Num_P_L--;
    }
    /// <summary>
    /// Moves the right index down by one; FixedUpdate turns 0 into 50.
    /// </summary>
    public void Num_P_R0()
    {
        Num_P_R--;
    }
    /// <summary>
    /// The int overload of Random.Range excludes its upper bound, so each side gets a value from 1
    /// to 50 inclusive. The two sides are drawn independently and can land on the same entry.
    /// </summary>
    public void Random_Player()
    { 
                  Num_P_L = UnityEngine.Random.Range(1, 51);
                  Num_P_R = UnityEngine.Random.Range(1, 51);
    }
    /// <summary>
    /// Scratch fields filled by PlayerData and then copied to one side. Both sides share them, so a
    /// lookup that matches no entry leaves the previous call's values in place, which may belong to
    /// the other side.
    /// </summary>
    int Num_P;
    /// <summary>
    /// Set to 1 at the start of every PlayerData call.
    /// </summary>
    int Num_C;
    float Speed;
    float Agility;
    float Shot;
    float Defend;
    float Jump;
    float Mass;
    float Stamina;
    float BallControl;
    string PlayStyle;
    float mentality;
    float mentality_V2;
    float Hair_Color;
    float Body_Color;
    float uniforms_Color;
    /// <summary>
    /// Name of the matched entry, copied straight into the P_L or P_R label text.
    /// </summary>
    string P;

    /// <summary>
    /// Finds entry x by testing it against each number from 1 to 50 in turn, fills the scratch
    /// fields from the match, then copies them into the _L or _R fields chosen by LR. All tests run
    /// even after a match, but only one can succeed because each checks a different number. If x is
    /// outside 1..50 nothing matches, and if LR is neither "L" nor "R" nothing is copied.
    /// </summary>
    public void PlayerData(int x , string LR)// LR= Left or Right
    {
        Num_P = x;
        // Num_C is fixed at 1 here, so every category guard below passes and all 50 entries can be
        // reached.
        Num_C = 1;
        
        //*******************International Player*************************
        if (Num_C == 1)
        {
            //P1 Argentina
            if (Num_P == 1)
            {
                // Entry 1 assigns every scratch value, from Speed through mentality, so a match
                // fully replaces the previous lookup's data rather than mixing with it.
                Speed = 88;
                Agility = 93;
                Shot = 98;
                Defend = 85;
                Jump = 90;
                Mass = 84;
                Stamina = 87;
                BallControl = 4;
                PlayStyle = "Special Agility";
                Hair_Color = 1;
                Body_Color = 1;
                uniforms_Color = 8;
                P = "Argentina";
                mentality = 2;
            }
            //P2 France
            if (Num_P == 2)
            {
                // Entry 2's Speed of 97 gives the speed label a brighter cyan than entry 1's 88:
                // 0.97 against 0.88 on green and blue.
                Speed = 97;
                Agility = 97;
                Shot = 89;
                Defend = 86;
                Jump = 88;
                Mass = 82;
                Stamina = 87;
                BallControl = 4;
                PlayStyle = "Super Speed";
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 1;
                P = "France";
                mentality = 2;
            }
            //P3 Brazil
            if (Num_P == 3)
            {
                // Entry 3's Shot of 80 tints the shot label (0.8, 0.08, 0.08, 1).
                Speed = 92;
                Agility = 92;
                Shot = 80;
                Defend = 86;
                Jump = 89;
                Mass = 87;
                Stamina = 87;
                BallControl = 4;
                PlayStyle = "Super Dribble";
                Hair_Color = 2;
                Body_Color = 2;
                uniforms_Color = 3;
                P = "Brazil";
                mentality = 2;
            }
            //P4 England
            if (Num_P == 4)
            {
                // Entry 4's mentality 0 reaches only mentality_L or mentality_R; the Defense label
                // reads the _V2 field, so this value does not change it.
                Speed = 87;
                Agility = 95;
                Shot = 92;
                Defend = 88;
                Jump = 80;
                Mass = 84;
                Stamina = 90;
                BallControl = 4;
                PlayStyle = "Mega Strong";
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 5;
                P = "England";
                mentality = 0;
            }
            //P5 Belgium
            if (Num_P == 5)
            {
                Speed = 90;
                Agility = 77;
                Shot = 89;
                Defend = 88;
                Defend = 73;
                Jump = 78;
                Mass = 99;
                Stamina = 86;
                BallControl = 3;
                PlayStyle = "Mega Strong";
                Hair_Color = 2;
                Body_Color = 2;
                uniforms_Color = 2;
                P = "Belgium";
                mentality = 2;
            }
            //P6 Netherlands
            if (Num_P == 6)
            {
                // Entry 6's name has 11 characters, so the name label drops to font size 5.
                Speed = 84;
                Agility = 82;
                Shot = 84;
                Defend = 89;
                Jump = 93;
                Mass = 93;
                Stamina = 75;
                BallControl = 3;
                PlayStyle = "Mega Strong";
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 8;
                P = "Netherlands";
                mentality = 0;
            } 
            //P7 Croatia
            if (Num_P == 7)
            {
                Speed = 79;
                Agility = 85;
                Shot = 82;
                Defend = 82;
                Jump = 88;
                Mass = 80;
                Stamina = 94;
                BallControl = 3;
                // "None" is an ordinary string, not a null, so the label shows "PlayStyle -
                // None".
                PlayStyle = "None";
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 2;
                P = "Croatia";
                mentality = 2;
            } 
            //P8 Italy
            if (Num_P == 8)
            {
                Speed = 87;
                Agility = 85;
                Shot = 88;
                Defend = 82;
                Jump = 82;
                Mass = 74;
                Stamina = 78;
                BallControl = 3;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P = "Italy";
                mentality = 0;
            } 
            //P9 Spain
            if (Num_P == 9)
            {
                Speed = 85;
                Agility = 78;
                Shot = 85;
                Defend = 85;
                Jump = 80;
                Mass = 84;
                Stamina = 88;
                BallControl = 3;
                PlayStyle = "None";
                Hair_Color = 2;
                Body_Color = 2;
                uniforms_Color = 2;
                P = "Spain";
                mentality = 1;
            } 
            //P10 Portugal
            if (Num_P == 10)
            {
                // Entry 10's Jump of 95 makes the jump label (0.095, 0.95, 0.095, 1).
                Speed = 83;
                Agility = 79;
                Shot = 92;
                Defend = 84;
                Jump = 95;
                Mass = 77;
                Stamina = 76;
                BallControl = 3;
                PlayStyle = "Power Shot";
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P = "Portugal";
                mentality = 2;
            }
        }
        //P11 Germany
        if (Num_C == 1)
        {
            // This guard repeats Num_C == 1 and passes the same way; it groups entries 11 to 22.
            if (Num_P == 11)
            {
                Speed = 91;
                Agility = 72;
                Shot = 84;
                Defend = 82;
                Jump = 80;
                Mass = 88;
                Stamina = 86;
                BallControl = 3;
                PlayStyle = "None";
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 5;
                P = "Germany";
                mentality = 1;
            }
            //P12 Denmark
            if (Num_P == 12)
            {
                Speed = 93;
                Agility = 90;
                Shot = 79;
                Defend = 81;
                Jump = 79;
                Mass = 83;
                Stamina = 87;
                BallControl = 3;
                PlayStyle = "None";
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 2;
                P = "Denmark";
                mentality = 2;
            }
            //P13 Switzerland
            if (Num_P == 13)
            {
                // Entry 13's name has 11 characters, so it also gets font size 5.
                Speed = 86;
                Agility = 87;
                Shot = 71;
                Defend = 83;
                Jump = 84;
                Mass = 87;
                Stamina = 90;
                BallControl = 3;
                PlayStyle = "None";
                Hair_Color = 3;
                Body_Color = 2;
                uniforms_Color = 2;
                P = "Switzerland";
                mentality = 0;
            }
            //P14 Poland
            if (Num_P == 14)
            {
                Speed = 75;
                Agility = 76;
                Shot = 91;
                Defend = 78;
                Jump = 85;
                Mass = 87;
                Stamina = 76;
                BallControl = 3;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 1;
                uniforms_Color = 5;
                P = "Poland";
                mentality = 0;
            }
            //P15 Serbia
            if (Num_P == 15)
            {
                Speed = 82;
                Agility = 77;
                Shot = 80;
                Defend = 79;
                Jump = 85;
                Mass = 87;
                Stamina = 88;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 2;
                P = "Serbia";
                mentality = 2;
            }
            //P16 Wales
            if (Num_P == 16)
            {
                Speed = 81;
                Agility = 79;
                Shot = 84;
                Defend = 78;
                Jump = 85;
                Mass = 76;
                // Entry 16's Stamina of 58 dims the stamina label to (0.58, 0.58, 0.058, 1).
                Stamina = 58;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 3;
                Body_Color = 1;
                uniforms_Color = 2;
                P = "Wales";
                mentality = 1;
            }
            //P17 Greece
            if (Num_P == 17)
            {
                Speed = 88;
                Agility = 72;
                Shot = 78;
                Defend = 78;
                Jump = 82;
                Mass = 90;
                Stamina = 75;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 1;
                P = "Greece";
                mentality = 0;
            }
            //P18 Scotland
            if (Num_P == 18)
            {
                Speed = 83;
                Agility = 86;
                Shot = 74;
                Defend = 81;
                // Entry 18's Jump of 62 gives a dim green of 0.62.
                Jump = 62;
                Mass = 65;
                Stamina = 95;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 1;
                P = "Scotland";
                mentality = 2;
            }
            //P19 Israel
            if (Num_P == 19)
            {
                Speed = 78;
                Agility = 80;
                Shot = 85;
                Defend = 65;
                Jump = 80;
                Mass = 76;
                Stamina = 77;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 8;
                P = "Israel";
                mentality = 2;
            }
            //P20 Austria
            if (Num_P == 20)
            {
                Speed = 79;
                Agility = 79;
                Shot = 82;
                Defend = 85;
                Jump = 81;
                Mass = 78;
                Stamina = 74;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 2;
                P = "Austria";
                mentality = 2;
            }
            //P21 Finland
            if (Num_P == 21)
            {
                Speed = 77;
                Agility = 78;
                Shot = 76;
                Defend = 74;
                Jump = 68;
                Mass = 73;
                Stamina = 86;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 5;
                P = "Finland";
                mentality = 1;
            }
            //P22 Albania
            if (Num_P == 22)
            {
                Speed = 76;
                Agility = 76;
                Shot = 68;
                Defend = 78;
                Jump = 63;
                Mass = 76;
                Stamina = 86;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P = "Albania";
                mentality = 0;
            }
        }
        //P23 Morocco
        if (Num_C == 1)
        {
            // Another always-true Num_C guard, grouping entries 23 to 36.
            if (Num_P == 23)
            {
                Speed = 87;
                Agility = 91;
                Shot = 75;
                Defend = 77;
                Jump = 75;
                Mass = 72;
                Stamina = 78;
                BallControl = 3;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P = "Morocco";
                mentality = 2;
            }
            //P24 USA
            if (Num_P == 24)
            {
                Speed = 82;
                Agility = 91;
                Shot = 72;
                Defend = 77;
                Jump = 87;
                Mass = 81;
                Stamina = 85;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 5;
                P = "USA";
                mentality = 1;
            }
            //P25 Mexico
            if (Num_P == 25)
            {
                Speed = 82;
                Agility = 83;
                Shot = 81;
                Defend = 82;
                Jump = 74;
                Mass = 85;
                Stamina = 79;
                BallControl = 3;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 3;
                P = "Mexico";
                mentality = 0;
            }
            //P26 Uruguay
            if (Num_P == 26)
            {
                Speed = 91;
                Agility = 82;
                Shot = 74;
                Defend = 86;
                Jump = 87;
                Mass = 86;
                Stamina = 86;
                BallControl = 3;
                PlayStyle = "Mega Strong";
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 8;
                P = "Uruguay";
                mentality = 0;
            }
            //P27 Senegal
            if (Num_P == 27)
            {
                Speed = 90;
                Agility = 91;
                Shot = 83;
                Defend = 84;
                Jump = 82;
                Mass = 72;
                Stamina = 77;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 3;
                uniforms_Color = 3;
                P = "Senegal";
                mentality = 0;
            }
            //P28 Japan
            if (Num_P == 28)
            {
                Speed = 75;
                Agility = 85;
                Shot = 73;
                Defend = 80;
                Jump = 91;
                Mass = 82;
                Stamina = 90;
                BallControl = 3;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 1;
                uniforms_Color = 1;
                P = "Japan";
                mentality = 2;
            }
            //P29 South Korea
            if (Num_P == 29)
            {
                // Entry 29's name has 11 characters, so it also gets font size 5.
                Speed = 90;
                Agility = 85;
                Shot = 89;
                Defend = 85;
                Jump = 60;
                Mass = 64;
                Stamina = 88;
                BallControl = 3;
                PlayStyle = "Super Speed";
                Hair_Color = 1;
                Body_Color = 1;
                uniforms_Color = 2;
                P = "South Korea";
                mentality = 0;
            }
            //P30 Australia
            if (Num_P == 30)
            {
                Speed = 84;
                Agility = 83;
                Shot = 72;
                Defend = 72;
                Jump = 82;
                Mass = 74;
                Stamina = 78;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 2;
                Body_Color = 2;
                uniforms_Color = 4;
                P = "Australia";
                mentality = 1;
            }
            //P31 Costa Rica
            if (Num_P == 31)
            {
                Speed = 77;
                Agility = 78;
                Shot = 80;
                Defend = 75;
                Jump = 74;
                Mass = 75;
                Stamina = 67;
                // BallControl 1 prints as "1 Stars"; the label text does not change the plural.
                BallControl = 1;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P = "Costa Rica";
                mentality = 2;
            }
            //P32 Cameron
            if (Num_P == 32)
            {
                Speed = 85;
                Agility = 81;
                Shot = 68;
                Defend = 81;
                Jump = 78;
                Mass = 82;
                Stamina = 84;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 3;
                uniforms_Color = 3;
                P = "Cameron";
                mentality = 0;
            }
            //P33 Ecuador
            if (Num_P == 33)
            {
                Speed = 87;
                Agility = 90;
                Shot = 69;
                Defend = 79;
                Jump = 80;
                Mass = 75;
                Stamina = 79;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 3;
                uniforms_Color = 4;
                P = "Ecuador";
                mentality = 0;
            }
            //P34 Canada
            if (Num_P == 34)
            {
                Speed = 88;
                Agility = 93;
                Shot = 66;
                Defend = 74;
                Jump = 73;
                Mass = 70;
                Stamina = 76;
                BallControl = 2;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P = "Canada";
                mentality = 0;
            }
            //P35 Ghana
            if (Num_P == 35)
            {
                Speed = 71;
                Agility = 64;
                Shot = 71;
                Defend = 81;
                Jump = 83;
                Mass = 84;
                Stamina = 80;
                BallControl = 1;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 3;
                uniforms_Color = 2;
                P = "Ghana";
                mentality = 2;
            }
            //P36 San Marino
            if (Num_P == 36)
            {
                // Entry 36's Shot of 40 gives (0.4, 0.04, 0.04, 1). Its BallControl of 0 prints as
                // "0 Stars".
                Speed = 71;
                Agility = 71;
                Shot = 40;
                Defend = 40;
                Jump = 59;
                Mass = 60;
                Stamina = 69;
                BallControl = 0;
                PlayStyle = "None";
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 1;
                P = "San Marino";
                mentality = 2;
            }
        }
        //******Club******
        //P37 Liverpool
        if (Num_C == 1)
        {
            // Another always-true Num_C guard, grouping entries 37 to 40.
            if (Num_P == 37)
            {
            Speed = 90;
            Agility = 84;
            Shot = 87;
            Defend = 85;
            Jump = 79;
            Mass = 93;
            Stamina = 84;
            BallControl = 4;
            PlayStyle= "Mega Strong";
            Hair_Color = 1;
            Body_Color = 2;
            uniforms_Color = 2;
            P= "Liverpool";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }

            //P38 M.Tel Aviv
            if (Num_P == 38)
            {
            Speed = 74;
            Agility = 73;
            Shot = 80;
            Defend = 77;
            Jump = 74;
            Mass = 74;
            Stamina = 78;
            BallControl = 2;
            PlayStyle= "None";
            Hair_Color = 1;
            Body_Color = 2;
            uniforms_Color = 4;
            // This name has 11 characters, so the name label drops to font size 5.
            P= "M. Tel Aviv";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }
            //P39 M.Haifa
            if (Num_P == 39)
            {
            Speed = 78;
            Agility = 82;
            Shot = 78;
            Defend = 68;
            Jump = 69;
            Mass = 72;
            Stamina = 73;
            BallControl = 2;
            PlayStyle= "None";
            Hair_Color = 1;
            Body_Color = 2;
            uniforms_Color = 3;
            P= "M. Haifa";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }
            //P40 H. Beer Sheva
            if (Num_P == 40)
            {
            Speed = 78;
            Agility = 70;
            Shot = 68;
            Defend = 75;
            Jump = 77;
            Mass = 71;
            Stamina = 71;
            BallControl = 1;
            PlayStyle= "None";
            Hair_Color = 2;
            Body_Color = 2;
            uniforms_Color = 2;
            // This 13-character name also gets font size 5.
            P= "H. Beer Sheva";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }
        }
        //کتگوری ستارگان فوتبال

        if (Num_C == 1)
        {
            //P41 Messi
            if (Num_P == 41)
            {
            // Entry 41's Agility of 99 gives the agility label (0.099, 0.99, 0.99, 1), close to
            // full cyan.
            Speed = 95;
            Agility = 99;
            Shot = 99;
            Defend = 55;
            Jump = 79;
            Mass = 68;
            Stamina = 86;
            // BallControl 5 is the highest value in the table and prints as "5 Stars".
            BallControl = 5;
            PlayStyle= "Special Agility";
            Hair_Color = 1;
            Body_Color = 1;
            uniforms_Color = 9;
            P= "Messi";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }
            //P42 Ronaldo
            if (Num_P == 42)
            {
            Speed = 91;
            Agility = 89;
            Shot = 95;
            Defend = 45;
            Jump = 95;
            Mass = 80;
            Stamina = 92;
            BallControl = 4;
            PlayStyle= "Power Shot";
            Hair_Color = 1;
            Body_Color = 2;
            uniforms_Color = 4;
            P= "Ronaldo";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }
            //P43 Pele
            if (Num_P == 43)
            {
            Speed = 93;
            Agility = 93;
            Shot = 94;
            Defend = 55;
            Jump = 86;
            Mass = 74;
            Stamina = 85;
            BallControl = 4;
            PlayStyle= "Special Agility";
            Hair_Color = 1;
            Body_Color = 3;
            uniforms_Color = 4;
            P= "Pele";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }
            //P44 Maradona
            if (Num_P == 44)
            {
            Speed = 89;
            Agility = 95;
            Shot = 95;
            Defend = 45;
            Jump = 84;
            Mass = 74;
            Stamina = 79;
            BallControl = 5;
            PlayStyle= "Special Agility";
            Hair_Color = 1;
            Body_Color = 2;
            uniforms_Color = 8;
            P= "Maradona";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }
            //P45 Ronaldinho
            if (Num_P == 45)
            {
            Speed = 89;
            Agility = 92;
            Shot = 88;
            Defend = 45;
            Jump = 84;
            Mass = 83;
            Stamina = 81;
            BallControl = 5;
            PlayStyle= "Super Dribble";
            Hair_Color = 1;
            Body_Color = 2;
            uniforms_Color = 4;
            P= "Ronaldinho";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }
            //P46 Neymar
            if (Num_P == 46)
            {
            Speed = 96;
            Agility = 99;
            Shot = 95;
            Defend = 55;
            Jump = 74;
            // Entry 46's Mass of 49 gives a dim green of 0.49 on the mass label.
            Mass = 49;
            Stamina = 84;
            BallControl = 5;
            PlayStyle= "Super Dribble";
            Hair_Color = 1;
            Body_Color = 2;
            uniforms_Color = 1;
            P= "Neymar";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }
            //P47 Haaland
            if (Num_P == 47)
            {
            Speed = 98;
            Agility = 86;
            Shot = 97;
            Defend = 50;
            Jump = 97;
            Mass = 93;
            Stamina = 80;
            BallControl = 2;
            PlayStyle= "Power Shot";
            // The Hair_Color code is forwarded unchanged to the All_Player components.
            Hair_Color = 5;
            Body_Color = 1;
            uniforms_Color = 8;
            P= "Haaland";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }
            //P48 Mbappe
            if (Num_P == 48)
            {
            Speed = 96;
            Agility = 96;
            Shot = 89;
            Defend = 36;
            Jump = 87;
            Mass = 77;
            Stamina = 87;
            BallControl = 4;
            PlayStyle= "Super Speed";
            Hair_Color = 1;
            Body_Color = 2;
            // The uniforms_Color code is forwarded as it is, like the other appearance codes.
            uniforms_Color = 11 ;
            P= "Mbappe";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }
            //P49 Van Dijk
            if (Num_P == 49)
            {
            // Entry 49's Speed of 99 gives the speed label (0.099, 0.99, 0.99, 1).
            Speed = 99;
            Agility = 76;
            Shot = 68;
            Defend = 99;
            Jump = 96;
            Mass = 93;
            Stamina = 82;
            BallControl = 2;
            PlayStyle= "Mega Strong";
            Hair_Color = 1;
            Body_Color = 2;
            uniforms_Color = 2;
            P= "Van Dijk";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }
            //P50 Yashin
            if (Num_P == 50)
            {
            Speed = 84;
            Agility = 94;
            Shot = 64;
            Defend = 99;
            // Jump and Mass of 99 both push their labels' green channel to 0.99.
            Jump = 99;
            Mass = 99;
            Stamina = 77;
            BallControl = 2;
            PlayStyle= "Mega Strong";
            Hair_Color = 3;
            Body_Color = 1;
            uniforms_Color = 7;
            P= "Yashin";
            mentality = 2;//0=defencive.//1=normal//2=Attack
            }
        }
        //LEFT
         if (LR == "L")
         {
             // Copies the scratch values to the left side. FixedUpdate reads these fields right
             // after this call returns and pushes them to both left players.
             Speed_L = Speed;
             Agility_L = Agility;
             Shot_L = Shot;
             Defend_L = Defend;
             Jump_L = Jump;
             Mass_L = Mass;
             Stamina_L = Stamina;
             BallControl_L = BallControl;
             PlayStyle_L = PlayStyle;
             Hair_Color_L = Hair_Color;
             Body_Color_L = Body_Color;
             uniforms_Color_L = uniforms_Color;
             // The name is written only to the label, so P_L.text is the one place the left side's
             // current name is kept, and FixedUpdate sizes the font from it.
             P_L.text = P;
             // The table mentality lands in mentality_L, which FixedUpdate does not read.
             mentality_L = mentality;
            }
        //RIGHT
        if (LR == "R")
        {
             // Copies the same scratch values to the right side; the left fields keep what the
             // earlier left call gave them.
             Speed_R = Speed;
             Agility_R = Agility;
             Shot_R = Shot;
             Defend_R = Defend;
             Jump_R = Jump;
             Mass_R = Mass;
             Stamina_R = Stamina;
             BallControl_R = BallControl;
             PlayStyle_R = PlayStyle;
             Hair_Color_R = Hair_Color;
             Body_Color_R = Body_Color;
             uniforms_Color_R = uniforms_Color;
             // As on the left, the right name lives only in P_R.text, which FixedUpdate reads
             // later in the step for the font size.
             P_R.text = P;
             mentality_R = mentality;
        }
            
        
    }
}
