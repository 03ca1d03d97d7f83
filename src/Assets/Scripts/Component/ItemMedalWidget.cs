/*
 * Switches one medal slot to either earned or empty. Each state destroys the object the other
 * state shows, so a slot's state is set only once.
 */
using UnityEngine;

public class ItemMedalWidget : AbstractWidget
{
    public GameObject background;
    public GameObject imgMedal;

	private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
        
    }

    public void SetStateGetted()
    {
        Destroy(background);
        imgMedal.SetActive(true);
    }

    public void SetStateNull()
    {
        Destroy(imgMedal);
        background.SetActive(true);
    }
}
