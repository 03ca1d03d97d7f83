/*
 * Shows one help question with its answer, read from HelpInfoData at the given index.
 */
using UnityEngine;

public class ItemQAWidget : AbstractWidget
{
    public UILabel labelQuestion;
    public UILabel labelAnswer;

    public override void Start()
    {
        base.Start();
    }

    public void SetQuestion(string txtQuestion)
    {
        labelQuestion.text = txtQuestion;
    }

    public void SetAnswer(string txtAnswer)
    {
        labelAnswer.text = txtAnswer;
    }

    public static void Create(GameObject parent, int index)
    {
        GameObject tree = Instantiate(Resources.Load("Prefab/Component/ItemQA")) as GameObject;
        tree.transform.parent = parent.transform;
        // Rows are 130 apart, starting at y 130: index 0 at 130, index 1 at 0, index 2 at -130.
        tree.transform.localPosition = new Vector3(0, 130 * (1 - index), 0);
        tree.transform.localScale = parent.transform.localScale;
        tree.transform.localEulerAngles = parent.transform.localEulerAngles;
        // Questions are numbered from 1, and index must lie within HelpInfoData.datas.
        tree.GetComponent<ItemQAWidget>().SetQuestion(index + 1 + "." + i18n.GetString(HelpInfoData.datas[index].TxtQuestionId));
        tree.GetComponent<ItemQAWidget>().SetAnswer(i18n.GetString(HelpInfoData.datas[index].TxtAnswerId));
    }
}
