using UnityEngine;

//Attempts counter 
public class AttemtsCounter : MonoBehaviour
{
    //counter based on GUI text visible on screen
    public GUIText attemtsText;

    /// <summary>
    /// This count is local to the object and restarts at zero with each scene.
    /// </summary>
    private int attemts;

    //Intialative
    private void Start()
    {
        attemts = 0;
        UpdateAttemts();
    }

    // Update is called once per frame
    private void Update()
    {

    }

    //Method for attempts display
    private void UpdateAttemts()
    {
        // This shows, for example, "Attemts: 2". attemtsText must be assigned.
        attemtsText.text = "Attemts: " + attemts;
    }

    //Method for aatemts counter (addition)
    public void AddAttemt(int newAttemtsValue)
    {
        // A negative argument lowers the count, and nothing clamps it at zero.
        attemts += newAttemtsValue;
        //Each attemts we update the attempts display value. 
        UpdateAttemts();
    }
}
