/*
 * Fills a set of public stat, color and label fields from a fixed table of 38 presets, chosen by
 * the pair Num_C and Num_P. Update runs every frame and passes through four blocks that each
 * require Num_C to be 0, then compare Num_P with one preset number per branch. No two branches
 * share a Num_P value, so at most one preset is applied in any frame. The chosen preset writes all
 * ten numeric fields and the text of the P label together. Any value set in the Inspector or by
 * another script for these fields lasts only until the next frame while Num_P names a preset.
 */
using UnityEngine;

using TMPro;

/// <summary>
/// The component does nothing until Num_C and Num_P hold a matching pair. With no match, its fields
/// keep whatever they last held: the float default of 0 before any preset has run, or the values of
/// the last preset applied.
/// </summary>
public class HelpForDev : MonoBehaviour
{
    /// <summary>
    /// Group selector. Only the value 0 reaches any preset, and any other value leaves every field
    /// unchanged each frame.
    /// </summary>
    public float Num_C;
    /// <summary>
    /// Preset number, compared with == against the whole numbers 1 to 38. A fractional value such
    /// as 2.5, or a number outside that range, matches no branch, so the last applied preset stays
    /// in place.
    /// </summary>
    public float Num_P;

    /// <summary>
    /// Every preset writes these six stats, and across the table they range from 58 to 99. For
    /// example, preset 16 sets Stamina to 58 and preset 5 sets Mass to 99.
    /// </summary>
    public float Speed;
    public float Agility;
    public float Shot;
    public float Jump;
    public float Mass;
    public float Stamina;

    /// <summary>
    /// Across the table this takes only the values 0, 1 or 2.
    /// </summary>
    public float mentality;

    /// <summary>
    /// Color selectors stored as floats. The presets use 1 to 3 for Hair_Color and Body_Color, and
    /// 1, 2, 3, 4, 5, 8 or 11 for uniforms_Color.
    /// </summary>
    public float Hair_Color;
    public float Body_Color;
    public float uniforms_Color;

    /// <summary>
    /// Label that receives the preset's name. It must be assigned before Num_C and Num_P select a
    /// preset, because every branch writes P.text.
    /// </summary>
    public TextMeshPro P;

    /// <summary>
    /// Empty, so nothing is applied before the first Update, and the fields hold their serialized
    /// values until then.
    /// </summary>
    void Start()
    {
        
    }

    /// <summary>
    /// Reapplies the selected preset once per frame rather than only when Num_P changes. This makes
    /// the fields follow Num_P on the very next frame after it is edited, but it also means the
    /// matching branch repeats its eleven assignments every frame.
    /// </summary>
    void Update()
    {
        // First of four blocks with the same Num_C == 0 guard. Because the presets run from 1 to
        // 38 with no repeats, splitting them across blocks does not affect which branch runs, and
        // the block order does not matter.
        if (Num_C == 0)
        {
            // Each branch sets the same eleven members. A new preset should copy a branch, use an
            // unused Num_P value and keep all eleven assignments; any assignment left out would
            // keep the previous preset's value.
            if (Num_P == 1)
            {
                Speed = 87;
                Agility = 92;
                Shot = 98;
                Jump = 90;
                Mass = 84;
                Stamina = 87;
                Hair_Color = 1;
                Body_Color = 1;
                uniforms_Color = 8;
                P.text = "Argentina";
                mentality = 2;
            }
            // Worked example: if Num_P is changed from 1 to 2 during play, the next Update runs
            // only this branch. Speed goes from 87 to 97, uniforms_Color goes from 8 to 1 and
            // Body_Color goes from 1 to 2, while Hair_Color stays 1 only because both presets use
            // 1.
            if (Num_P == 2)
            {
                Speed = 97;
                Agility = 97;
                Shot = 89;
                Jump = 79;
                Mass = 82;
                Stamina = 87;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 1;
                P.text = "France";
                mentality = 2;
            }
            if (Num_P == 3)
            {
                Speed = 86;
                Agility = 88;
                Shot = 83;
                Jump = 79;
                Mass = 90;
                Stamina = 90;
                Hair_Color = 2;
                Body_Color = 2;
                uniforms_Color = 3;
                P.text = "Brazil";
                mentality = 2;
            }
            if (Num_P == 4)
            {
                Speed = 86;
                Agility = 94;
                Shot = 91;
                Jump = 79;
                Mass = 83;
                Stamina = 89;
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 5;
                P.text = "England";
                mentality = 0;
            }
            if (Num_P == 5)
            {
                Speed = 92;
                Agility = 89;
                Shot = 91;
                Jump = 80;
                Mass = 99;
                Stamina = 88;
                Hair_Color = 2;
                Body_Color = 2;
                uniforms_Color = 2;
                P.text = "Belgium";
                mentality = 2;
            }
            if (Num_P == 6)
            {
                Speed = 84;
                Agility = 82;
                Shot = 84;
                Jump = 93;
                Mass = 93;
                Stamina = 75;
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 8;
                P.text = "Netherlands";
                mentality = 0;
            }
            if (Num_P == 7)
            {
                Speed = 79;
                Agility = 84;
                Shot = 81;
                Jump = 87;
                Mass = 80;
                Stamina = 94;
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 2;
                P.text = "Croatia";
                mentality = 2;
            }
            if (Num_P == 8)
            {
                Speed = 86;
                Agility = 84;
                Shot = 87;
                Jump = 82;
                Mass = 74;
                Stamina = 76;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P.text = "Italy";
                mentality = 0;
            }
            if (Num_P == 9)
            {
                Speed = 85;
                Agility = 78;
                Shot = 85;
                Jump = 80;
                Mass = 84;
                Stamina = 88;
                Hair_Color = 2;
                Body_Color = 2;
                uniforms_Color = 2;
                P.text = "Spain";
                mentality = 1;
            }
            // The last branch of the first block. Presets 11 and up are handled by the following
            // blocks, which all run in the same Update call.
            if (Num_P == 10)
            {
                Speed = 83;
                Agility = 79;
                Shot = 92;
                Jump = 95;
                Mass = 77;
                Stamina = 76;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P.text = "Portugal";
                mentality = 2;
            }
        }
        // Second block, covering presets 11 to 22. Its guard matches the first block's, so it is
        // evaluated in the same frame and only takes effect when Num_P falls in its range.
        if (Num_C == 0)
        {
            if (Num_P == 11)
            {
                Speed = 91;
                Agility = 72;
                Shot = 84;
                Jump = 80;
                Mass = 88;
                Stamina = 86;
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 5;
                P.text = "Germany";
                mentality = 1;
            }
            if (Num_P == 12)
            {
                Speed = 93;
                Agility = 90;
                Shot = 79;
                Jump = 79;
                Mass = 83;
                Stamina = 87;
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 2;
                P.text = "Denmark";
                mentality = 2;
            }
            if (Num_P == 13)
            {
                Speed = 86;
                Agility = 87;
                Shot = 71;
                Jump = 84;
                Mass = 87;
                Stamina = 90;
                Hair_Color = 3;
                Body_Color = 2;
                uniforms_Color = 2;
                P.text = "Switzerland";
                mentality = 0;
            }
            if (Num_P == 14)
            {
                Speed = 75;
                Agility = 76;
                Shot = 91;
                Jump = 85;
                Mass = 87;
                Stamina = 76;
                Hair_Color = 1;
                Body_Color = 1;
                uniforms_Color = 5;
                P.text = "Poland";
                mentality = 0;
            }
            if (Num_P == 15)
            {
                Speed = 82;
                Agility = 77;
                Shot = 80;
                Jump = 85;
                Mass = 87;
                Stamina = 88;
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 2;
                P.text = "Serbia";
                mentality = 2;
            }
            // Holds the lowest stat in the whole table, Stamina 58, which fixes the bottom of the
            // 58 to 99 range.
            if (Num_P == 16)
            {
                Speed = 81;
                Agility = 79;
                Shot = 84;
                Jump = 85;
                Mass = 76;
                Stamina = 58;
                Hair_Color = 3;
                Body_Color = 1;
                uniforms_Color = 2;
                P.text = "Wales";
                mentality = 1;
            }
            if (Num_P == 17)
            {
                Speed = 88;
                Agility = 72;
                Shot = 82;
                Jump = 90;
                Mass = 75;
                Stamina = 87;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 1;
                P.text = "Greece";
                mentality = 0;
            }
            if (Num_P == 18)
            {
                // Pairs Jump 62 with Stamina 95, the highest Stamina any preset sets.
                Speed = 83;
                Agility = 86;
                Shot = 74;
                Jump = 62;
                Mass = 65;
                Stamina = 95;
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 1;
                P.text = "Scotland";
                mentality = 2;
            }
            if (Num_P == 19)
            {
                Speed = 78;
                Agility = 76;
                Shot = 82;
                Jump = 80;
                Mass = 76;
                Stamina = 77;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 1;
                P.text = "Israel";
                mentality = 2;
            }
            if (Num_P == 20)
            {
                Speed = 79;
                Agility = 79;
                Shot = 82;
                Jump = 81;
                Mass = 78;
                Stamina = 74;
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 2;
                P.text = "Austria";
                mentality = 2;
            }
            if (Num_P == 21)
            {
                Speed = 77;
                Agility = 78;
                Shot = 76;
                Jump = 68;
                Mass = 73;
                Stamina = 86;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 5;
                P.text = "Finland";
                mentality = 1;
            }
            if (Num_P == 22)
            {
                Speed = 76;
                Agility = 76;
                Shot = 68;
                Jump = 63;
                Mass = 76;
                Stamina = 86;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P.text = "Albania";
                mentality = 0;
            }
        }
        // Third block, covering presets 23 to 35, under the same Num_C == 0 guard.
        if (Num_C == 0)
        {
            if (Num_P == 23)
            {
                Speed = 87;
                Agility = 91;
                Shot = 70;
                Jump = 75;
                Mass = 72;
                Stamina = 78;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P.text = "Morocco";
                mentality = 2;
            }
            if (Num_P == 24)
            {
                Speed = 82;
                Agility = 91;
                Shot = 72;
                Jump = 87;
                Mass = 81;
                Stamina = 85;
                Hair_Color = 2;
                Body_Color = 1;
                uniforms_Color = 5;
                P.text = "United States";
                mentality = 1;
            }
            if (Num_P == 25)
            {
                Speed = 82;
                Agility = 83;
                Shot = 81;
                Jump = 74;
                Mass = 85;
                Stamina = 79;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 3;
                P.text = "Mexico";
                mentality = 0;
            }
            if (Num_P == 26)
            {
                Speed = 91;
                Agility = 82;
                Shot = 74;
                Jump = 87;
                Mass = 86;
                Stamina = 86;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 8;
                P.text = "Uruguay";
                mentality = 0;
            }
            if (Num_P == 27)
            {
                Speed = 90;
                Agility = 91;
                Shot = 83;
                Jump = 82;
                Mass = 72;
                Stamina = 77;
                Hair_Color = 1;
                Body_Color = 3;
                uniforms_Color = 3;
                P.text = "Senegal";
                mentality = 0;
            }
            if (Num_P == 28)
            {
                Speed = 75;
                Agility = 85;
                Shot = 73;
                Jump = 91;
                Mass = 82;
                Stamina = 90;
                Hair_Color = 1;
                Body_Color = 1;
                uniforms_Color = 1;
                P.text = "Japan";
                mentality = 2;
            }
            // Jump 60 here is the lowest Jump in the table.
            if (Num_P == 29)
            {
                Speed = 90;
                Agility = 85;
                Shot = 89;
                Jump = 60;
                Mass = 64;
                Stamina = 88;
                Hair_Color = 1;
                Body_Color = 1;
                uniforms_Color = 2;
                P.text = "South Korea";
                mentality = 0;
            }
            if (Num_P == 30)
            {
                Speed = 84;
                Agility = 83;
                Shot = 72;
                Jump = 82;
                Mass = 74;
                Stamina = 78;
                Hair_Color = 2;
                Body_Color = 2;
                uniforms_Color = 4;
                P.text = "Australia";
                mentality = 1;
            }
            if (Num_P == 31)
            {
                Speed = 77;
                Agility = 78;
                Shot = 80;
                Jump = 74;
                Mass = 75;
                Stamina = 67;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P.text = "Costa Rica";
                mentality = 2;
            }
            if (Num_P == 32)
            {
                Speed = 85;
                Agility = 81;
                Shot = 68;
                Jump = 78;
                Mass = 82;
                Stamina = 84;
                Hair_Color = 1;
                Body_Color = 3;
                uniforms_Color = 3;
                P.text = "Cameron";
                mentality = 0;
            }
            if (Num_P == 33)
            {
                Speed = 87;
                Agility = 90;
                Shot = 69;
                Jump = 80;
                Mass = 75;
                Stamina = 79;
                Hair_Color = 1;
                Body_Color = 3;
                uniforms_Color = 4;
                P.text = "Ecuador";
                mentality = 0;
            }
            if (Num_P == 34)
            {
                Speed = 88;
                Agility = 93;
                Shot = 66;
                Jump = 73;
                Mass = 70;
                Stamina = 76;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P.text = "Canada";
                mentality = 0;
            }
            if (Num_P == 35)
            {
                // Has the lowest Speed of any preset (71) and the lowest Agility (64).
                Speed = 71;
                Agility = 64;
                Shot = 71;
                Jump = 73;
                Mass = 70;
                Stamina = 76;
                Hair_Color = 1;
                Body_Color = 3;
                uniforms_Color = 2;
                P.text = "Ghana";
                mentality = 2;
            }
        }
        // Fourth block, covering presets 36 to 38, the highest Num_P values. A preset 39 would
        // need its own branch with the same guard, either here or in a new block.
        if (Num_C == 0)
        {
            if (Num_P == 36)
            {
                Speed = 91;
                Agility = 89;
                Shot = 89;
                Jump = 75;
                Mass = 75;
                Stamina = 87;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P.text = "Liverpool";
                mentality = 2;
            }
            // The only preset that uses uniforms_Color 11. With preset 38, it also sets Shot to
            // 99, the highest Shot in the table.
            if (Num_P == 37)
            {
                Speed = 82;
                Agility = 95;
                Shot = 99;
                Jump = 80;
                Mass = 70;
                Stamina = 80;
                Hair_Color = 1;
                Body_Color = 1;
                uniforms_Color = 11;
                P.text = "Messi";
                mentality = 2;
            }
            // Shares Shot 99 with preset 37. Its uniforms_Color of 2 is the most common value in
            // the table.
            if (Num_P == 38)
            {
                Speed = 80;
                Agility = 80;
                Shot = 99;
                Jump = 93;
                Mass = 76;
                Stamina = 80;
                Hair_Color = 1;
                Body_Color = 2;
                uniforms_Color = 2;
                P.text = "Ronaldo";
                mentality = 2;
            }
        }
    }
}
