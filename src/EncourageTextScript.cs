using UnityEngine;
using UnityEngine.UI;

public class EncourageTextScript : MonoBehaviour {

    public static EncourageTextScript ptr;

    /* The encouraging message displayed to the player. */
    [Tooltip("Encouraging message.")]
    public Text displayedMessage;
    /* The list of messages to be displayed to the player.*/
    string[] messages = new string[7];

    void Awake()
    {
        ptr = this;
    }

    void Start()
    {
        /* These are all the encouraging words. */
        messages[0] = "S U P E R B";
        messages[1] = "I N S A N E";
        messages[2] = "M A G N I F I C E N T";
        messages[3] = "B R I L L I A N T";
        messages[4] = "E X C E L L E N T";
        messages[5] = "P E R F E C T O";
        messages[6] = "F I R S T  C L A S S";  
        
        /* Set this to false to start the game. */
        displayedMessage.gameObject.SetActive(false);
    }

    public void PushMessage()
    {
        // The array keeps its new order between calls, and the message now first is the one shown.
        GameController.ptr.shuffleArray(ref messages);
        displayedMessage.text = messages[0];
        displayedMessage.gameObject.SetActive(true);
    }

    /* This method displays an encouraging message when a high combo is performed. */
    public void FeverMessage()
    {   
        // This text is not in messages, so PushMessage never picks it.
        displayedMessage.text = "F E V E R";
        displayedMessage.gameObject.SetActive(true);
    }
}
