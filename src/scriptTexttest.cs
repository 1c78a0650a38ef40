/*
 * Fills the assigned UI text with a fixed multi-line character sample on start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public partial class scriptTexttest : MonoBehaviour
{
    /// <summary>
    /// Needs assigning in the Inspector, or Start throws.
    /// </summary>
    public Text bubbleText;

    // Start is called before the first frame update
    void Start()
    {
        // Each \n begins a new text row.
        bubbleText.text = "☺☻♥♦♣♠•◘○◙♂♀♪♫☼►◄↕‼▬↨↑↓→←\n∟↔▲▼!#$%&'()*+,-./0123456789:;<=>?\n@ABCDEFGHIJKLMNOPQRSTUVWXYZ\n`abcdefghijklmnopqrstuvwxyz\nîìÄÅÉæÆôöòûùÿÖÜ¢£¥ƒáíóúñÑªº¿¬½¼¡«\n »░▒▓│┤╣║╗┐└┴┬├─┼╚╔╩╦╣║╗•§©®¶\nThanks for using fonts from NovaGlyphs2015©.";

    }

}
