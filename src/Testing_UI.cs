/*
 * At start and then every eight seconds, picks one random index and shows that entry of igmes1,
 * igmes2 and igmes3 on the first three buttons. It also stores the matching entries of url_1,
 * url_2 and url_3. Game_1, Game_2 and Game_3 then open whichever links are current, so each
 * button's link stays paired with its picture.
 */
using UnityEngine;
using UnityEngine.UI;

public class Testing_UI : MonoBehaviour
{
    public Button[] buttons_Images1;
    public Sprite[] igmes1;
    public Sprite[] igmes2;
    public Sprite[] igmes3;
    public string[] url_1;
    public string[] url_2;
    public string[] url_3;
    public string url1;
    public string url2;
    public string url3;
    private int i;
    public GameObject buttonspanal;


    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("changeImage", 8f, 8f);
        for (int j = 0; j <= buttons_Images1.Length-1; j++)
        {
            // Random.Range with int bounds excludes the maximum, so i is 0, 1 or 2, and each
            // sprite and url array needs at least three entries.
            i = Random.Range(0, 3);
        }
        if (i != buttons_Images1.Length)
        {
            buttons_Images1[0].GetComponent<Image>().sprite = igmes1[i];

        }
        // buttons_Images1 needs at least three entries, since indexes 0 to 2 are used.
        buttons_Images1[1].GetComponent<Image>().sprite = igmes2[i];
        buttons_Images1[2].GetComponent<Image>().sprite = igmes3[i];
        url1 = url_1[i];
        url2 = url_2[i];
        url3 = url_3[i];
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    void changeImage()
    {
        for (int j = 0; j <= buttons_Images1.Length - 1; j++)
        {
            i = Random.Range(0, 3);
        }
        if (i != buttons_Images1.Length)
        {
            buttons_Images1[0].GetComponent<Image>().sprite = igmes1[i];

        }
        buttons_Images1[1].GetComponent<Image>().sprite = igmes2[i];
        buttons_Images1[2].GetComponent<Image>().sprite = igmes3[i];
        url1 = url_1[i];
        url2 = url_2[i];
        url3 = url_3[i];
    }

    public void Game_1()
    {

        Application.OpenURL(url1);

    }

    public void Game_2()
    {

        Application.OpenURL(url2);

    }

    public void Game_3()
    {

        Application.OpenURL(url3);

    }

}
