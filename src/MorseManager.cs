using UnityEngine.UI; 
using UnityEngine;

public class MorseManager : MonoBehaviour
{
    [SerializeField]
    private float timer;
    public Text sliderText;
    [SerializeField]
    private int currentMorsePos;
    [SerializeField]
    private float speed = 1;
    // Empty until InputText runs, so converting before any text is entered gives an empty message.
    private char[] morsetext = { };
    [SerializeField]
    private string morsestring;
    // One dark step until a message is converted, so hiding the panel before that stays dark.
    private char[] morsechar = { '0' };
    public GameObject canvas;
    private bool canvasActive = true;

    

    //Array with character letters in it for reference
    private char[] letterIndex =
    {
            'a',
            'b',
            'c',
            'd',
            'e',
            'f',
            'g',
            'h',
            'i',
            'j',
            'k',
            'l',
            'm',
            'n',
            'o',
            'p',
            'q',
            'r',
            's',
            't',
            'u',
            'v',
            'w',
            'x',
            'y',
            'z',
            ' '
    };

    //Array with Corresponding Morse-Code For the Letters and a white space as well
    private string[] letterMorse =
    {
            "01030",
            "030101010",
            "030103010",
            "0301010",
            "010",
            "010103010",
            "0303010",
            "010101010",
            "01010",
            "010303030",
            "0301030",
            "010301010",
            "03030",
            "03010",
            "0303030",
            "010303010",
            "030301030",
            "0103010",
            "0101010",
            "030",
            "0101030",
            "010101030",
            "0103030",
            "030101030",
            "030103030",
            "030301010",
            "00"
    }; 



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //Denna Method Ska Flasha Ljusen
        if (canvasActive == false)
        {
            if (timer <= 0)
            {
                // Going back to index 0 here makes the message repeat for as long as the panel is
                // hidden.
                if (currentMorsePos == morsechar.Length)
                {
                    currentMorsePos = 0;
                }
                // Each digit is one step: '0' shows dark for 1 unit, '1' shows white for 1 unit,
                // and any other digit ('3' in the table) shows white for 3 units. For example,
                // "01030" for 'a' gives dark 1, white 1, dark 1, white 3, dark 1, which is a dot
                // then a dash.
                if (morsechar[currentMorsePos] == '0')
                {
                    Camera.main.backgroundColor = new Color(0.15f, 0.15f, 0.15f);
                    timer = 1;
                    currentMorsePos += 1;
                }
                else if (morsechar[currentMorsePos] == '1')
                {
                    Camera.main.backgroundColor = Color.white;
                    timer = 1;
                    currentMorsePos += 1;
                }
                else
                {
                    Camera.main.backgroundColor = Color.white;
                    timer = 3;
                    currentMorsePos += 1;

                }


            }
            else if (timer > 0)
            {
                // The countdown is scaled by the slider value, so with speed 2 a 3-unit dash lasts
                // 1.5 seconds. Any time left below zero is dropped when the next step sets the
                // timer again.
                timer -= Time.deltaTime * speed;

            }
            
            // Clicks are only read while the panel is hidden, so this can only bring it back.
            if(Input.GetMouseButtonDown(0))
            {
                CanvasToggle();
            }
        }
        
    }

    public void CanvasToggle()
    {
        if (canvasActive == true)
        {
            canvas.SetActive(false);
            canvasActive = false;
        }
        else if (canvasActive == false)
        {
            canvas.SetActive(true);
            canvasActive = true;
            // This restores the dark background, since the flashing may have stopped on white.
            Camera.main.backgroundColor = new Color(0.15f, 0.15f, 0.15f);
        }

    }

    public void InputText(string input)
    {
        // Lowercasing is needed because letterIndex holds only lowercase letters.
        string newstring = input.ToLower();

        //Skriver ut en vanlig text
        Debug.Log(newstring);

        //Separerar en string (newstring) in i flera chars i en array (morsetext)
        morsetext = newstring.ToCharArray();

    }

    /// <summary>
    /// This reads morsetext, which InputText fills; before that it converts an empty message.
    /// </summary>
    public void InputToMorse()
    {
        //Reset the string and the position, so the new message flashes from its start.
        morsestring = string.Empty;
        currentMorsePos = 0;


        //Travels trough all the letters in morsetext array.
        for (int i = 0; i < morsetext.Length; i++)
        {
            //nested for -loop to travelse trough the letterIndex array
            for (int j = 0; j < letterIndex.Length; j++)
            {
                //If statement to check the value of letterIndex is equal to the value of morsetext[i]
                if (morsetext[i] == letterIndex[j])
                {
                    //if it is same, then add the corresponding letterMorse and '0' on the string.
                    morsestring += letterMorse[j] + "0";
                }
            }

        }
        //To eliminate error that appear on the empty string char, we added 5 0's on the end of it
        morsestring += "00000";

        //Skriver ut EXAKT den string vi matat in i consolen.
        Debug.Log(morsestring);

        //Converterar string (morsestring) till flera chars i en array (morsechar)
        morsechar = morsestring.ToCharArray();
    }

    public void GetSpeed(float getspeed)
    {
        // This value divides every step length, so 0 freezes the flashing.
        speed = getspeed;
        sliderText.text = "Current Speed: " + speed.ToString();
    }
}
