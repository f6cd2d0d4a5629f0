/*
 * Runs a level where balls in toplar are launched one at a time toward a target while two columns
 * of obstacles scroll vertically in opposite directions. Each frame it reads the static flags that
 * top_1, top_2 and top_3 set from their triggers, moves the current ball once the mouse has been
 * pressed, and then moves and wraps the obstacles. A target hit by ball 1 or 2 parks that ball and
 * advances top_sirasi. Ball 3 reaching the target loads sahne010, and any obstacle hit reloads
 * sahne09.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class main_9 : MonoBehaviour {

    /// <summary>
    /// Update and engelleriTasi index 0 to 6 without checking Length, so each obstacle array needs
    /// at least seven entries.
    /// </summary>
    public GameObject[] sol_engeller; 
    public GameObject[] sag_engeller;
    public GameObject[] toplar;
    public float engel_hizi;
    public float top_hizi;
    public int top_sirasi;
    /// <summary>
    /// Lets each repositioning in konumDegistir fire only once; carpisma sets it back to true after
    /// ball 1 scores so ball 2's check can run.
    /// </summary>
    public bool kontrol = true;
    public int konum_sayici;

    void Start () {
        // Static flags survive a scene reload, so they are cleared here; otherwise a hit from the
        // last attempt would end the new one at once.
        top_1.t1_engel = false;
        top_1.t1_hedef = false;

        top_2.t2_engel = false;
        top_2.t2_hedef = false;

        top_3.t3_engel = false;
        top_3.t3_hedef = false;

        engel_hizi = 1f;
        top_hizi = 0f;
        top_sirasi = 0;
        konum_sayici = 5;
	}

	void Update () {

        // ESC ile oyuna dön.
        if (Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("sahne09");
        }

        // = = = = = = = [ ÇARPIŞMA ] = = = = = = = =
        carpisma();
        // = = = = = = = = = = = = = = = = = = = = = =

        // ESC ile oyuna dön.
        if (Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("sahne09");
        }

        // mouse basınca sıradaki top aktif
        if (Input.GetMouseButton(0))
        {
            // Stays at 10 after the button is released, so one click launches the ball until
            // carpisma sets it back to zero.
            top_hizi = 10f;
        }

        konumDegistir();

        // Only the ball at top_sirasi moves; at 10 units/s and 60 fps that is about 0.17 units per
        // frame along its local x.
        toplar[top_sirasi].transform.Translate(top_hizi * Time.deltaTime, 0f, 0f);

        // += += += += += [ ENGEL YAN YANA HAREKET ETSİN ] += += += += += 
        for (int i = 0; i < 7; i++)
        {
            sol_engeller[i].transform.Translate(0f, engel_hizi * Time.deltaTime, 0f);
            sag_engeller[i].transform.Translate(0f, -1*engel_hizi * Time.deltaTime, 0f);
        }
        // += += += += += [ ENGEL YAN YANA HAREKET ETSİN ] += += += += += 

        engelleriTasi();
    }
    private void engelleriTasi()
    {
        for (int i = 0; i < 7; i++)
        {
            // A left obstacle that reaches y 8 jumps back to (-2.5, -6), so the column loops
            // upward.
            if (sol_engeller[i].transform.position.y >= 8f)
            {
                sol_engeller[i].transform.localPosition = new Vector2(-2.5f, -6f);
            }
        }
        for (int i = 0; i < 7; i++)
        {
            if (sag_engeller[i].transform.position.y <= -8f)
            {
                sag_engeller[i].transform.localPosition = new Vector2(2.5f, 6f);
            }
        }
    }
    public void carpisma()
    {
        // TOP 1

        if (top_1.t1_hedef)
        {
            top_hizi = 0f;
            top_1.t1_hedef = false;
            top_sirasi = 1;
            kontrol = true;
            toplar[0].transform.position = new Vector2(10, 0);
        }

        // TOP 2 
        if (top_2.t2_hedef)
        {
            top_2.t2_hedef = false;
            top_hizi = 0f;
            top_sirasi = 2;
            toplar[1].transform.position = new Vector2(10, 0);
        }

        // TOP 3
        if (top_3.t3_hedef)
        {
            top_hizi = 0f;
            top_3.t3_hedef = false;
            // This is the win case: all motion stops and Invoke calls sahneyiGec by name after 0.3
            // s.
            Camera.main.backgroundColor = Color.green;
            engel_hizi = 0f;
            top_hizi = 0f;
            Invoke("sahneyiGec", 0.3f);

        }

        // ENGEL 
        if (top_1.t1_engel || top_2.t2_engel || top_3.t3_engel)
        { 
            Camera.main.backgroundColor = Color.red;
            engel_hizi = 0f;
            top_hizi = 0f;
            Invoke("sahneYukle", 0.3f);
        }

    }
    public void sahneYukle()
    {
        SceneManager.LoadScene("sahne09");
    }
    public void sahneyiGec()
    {
        SceneManager.LoadScene("sahne010");
    }
    public void konumDegistir()
    {
        // When ball 1 passes x -5, balls 2 and 3 move up to -5.5 and -6.05, and the top_sirasi
        // check keeps this from repeating.
        if (toplar[0].transform.position.x > -5f && kontrol && top_sirasi == 0)
        {
           
            kontrol = false;
            toplar[1].transform.localPosition = new Vector2(-5.5f, 0f);
            toplar[2].transform.localPosition = new Vector2(-6.05f, 0f);
        }
        // Once ball 2 passes x -5, ball 3 moves into the -5.5 slot.
        if (toplar[1].transform.position.x > -5f && kontrol)
        {
           
            kontrol = false;
            toplar[2].transform.localPosition = new Vector2(-5.5f, 0f);
        }
    }
}
