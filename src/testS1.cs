/*
 * Deals a 32-card list to four sides of a table, four cards per call, by spawning each card
 * through Photon by its name. Thirty-two placeholder transforms mark the seats. Each cardsShow
 * call resets all of them, then picks one group by comparing the running count against the step
 * values A to H. The first step of each round shuffles list, so list must hold at least 32 entries
 * whose names are prefab names. count advances by 10 per call; after eight calls the deal button
 * is hidden and count returns to 0, so the next call starts a new shuffled round.
 */
using UnityEngine;
public class testS1 : MonoBehaviour {
    /// <summary>
    /// Placeholder seats: card_1 to card_8 form the row at z -1.372, card_21 to card_28 the column
    /// at x 1.32, card_31 to card_38 the row at z 1.35, and card_41 to card_48 the column at x
    /// -1.38. Each one's position and rotation become the spawn pose of a dealt card.
    /// </summary>
    public Transform card_1;
    public Transform card_2;
    public Transform card_3;
    public Transform card_4;
    public Transform card_5;
    public Transform card_6;
    public Transform card_7;
    public Transform card_8;
    public Transform card_21;
    public Transform card_22;
    public Transform card_23;
    public Transform card_24;
    public Transform card_25;
    public Transform card_26;
    public Transform card_27;
    public Transform card_28;
    public Transform card_31;
    public Transform card_32;
    public Transform card_33;
    public Transform card_34;
    public Transform card_35;
    public Transform card_36;
    public Transform card_37;
    public Transform card_38;
    public Transform card_41;
    public Transform card_42;
    public Transform card_43;
    public Transform card_44;
    public Transform card_45;
    public Transform card_46;
    public Transform card_47;
    public Transform card_48;
    /// <summary>
    /// Count value at which each four-card group is dealt; with the table cardsShow uses they are
    /// 0, 10, up to 70, one per call in order A to H.
    /// </summary>
    public int A, B, C, D, E, F, G, H;
    public Transform[] list;                        //一次處理所有牌的資料陣列
    /// <summary>
    /// Step counter that persists between calls, so which group a call deals depends on how many
    /// calls came before in the round.
    /// </summary>
    int count = 0;

    /// <summary>
    /// Hidden by cardsShow after the eighth call of a round.
    /// </summary>
    public GameObject dilever_btn;
    /// <summary>
    /// Holds the network object spawned for list[0] in the count 30 step.
    /// </summary>
    private GameObject tempe;
    // Use this for initialization
    void Start () {
        Sprite image = Resources.Load("cc_1", typeof(Sprite)) as Sprite;
     
        
	}
	
	// Update is called once per frame
	void Update () {

    }
    private void Shuffle()                     //洗牌 (萬用方法)
    {
        for (int i = 0; i < list.Length; i++)                      //以陣列大小的次數來進行一次步驟
        {
            Transform card = list[i];          //任一張卡牌存在一個變數中

            // Random.Range with int arguments excludes the upper bound, so the pick lies in i to
            // list.Length - 1 and each slot swaps only with itself or a later slot; with 32 cards,
            // i = 31 always picks 31.
            int random_num = Random.Range(i, list.Length);         //在i和牌的總數中取隨機數來用

            list[i] = list[random_num];                            //按照亂數來排入陣列
            list[random_num] = card;                        //亂數的號碼放入一開始的陣列中
            print(list[i]);        //顯示目前牌的排列
            
        }
    }
    /// <summary>
    /// Deals one group per call: first moves all 32 placeholders back to their base positions,
    /// undoing the small nudges earlier calls made, then runs the branch whose step value equals
    /// count, then advances count.
    /// </summary>
    public void cardsShow()
    {
        //化解陣列堆疊的問題，用一個引數來記錄次數
        card_1.gameObject.transform.position = new Vector3(0.74f, 1.104f, -1.372f);
        card_2.gameObject.transform.position = new Vector3(0.529f, 1.104f, -1.372f);
        card_3.gameObject.transform.position = new Vector3(0.319f, 1.104f, -1.372f);
        card_4.gameObject.transform.position = new Vector3(0.109f, 1.104f, -1.372f);
        card_5.gameObject.transform.position = new Vector3(-0.101f, 1.104f, -1.372f);
        card_6.gameObject.transform.position = new Vector3(-0.311f, 1.104f, -1.372f);
        card_7.gameObject.transform.position = new Vector3(-0.521f, 1.104f, -1.372f);
        card_8.gameObject.transform.position = new Vector3(-0.731f, 1.104f, -1.372f);

        card_21.gameObject.transform.position = new Vector3(1.32f, 1.104f, 0.75f);
        card_22.gameObject.transform.position = new Vector3(1.32f, 1.104f, 0.54f);
        card_23.gameObject.transform.position = new Vector3(1.32f, 1.104f, 0.33f);
        card_24.gameObject.transform.position = new Vector3(1.32f, 1.104f, 0.12f);
        card_25.gameObject.transform.position = new Vector3(1.32f, 1.104f, -0.1f);
        card_26.gameObject.transform.position = new Vector3(1.32f, 1.104f, -0.31f);
        card_27.gameObject.transform.position = new Vector3(1.32f, 1.104f, -0.52f);
        card_28.gameObject.transform.position = new Vector3(1.32f, 1.104f, -0.73f);

        card_31.gameObject.transform.position = new Vector3(-0.75f, 1.104f, 1.35f);
        card_32.gameObject.transform.position = new Vector3(-0.54f, 1.104f, 1.35f);
        card_33.gameObject.transform.position = new Vector3(-0.33f, 1.104f, 1.35f);
        card_34.gameObject.transform.position = new Vector3(-0.12f, 1.104f, 1.35f);
        card_35.gameObject.transform.position = new Vector3(0.09f, 1.104f, 1.35f);
        card_36.gameObject.transform.position = new Vector3(0.30f, 1.104f, 1.35f);
        card_37.gameObject.transform.position = new Vector3(0.51f, 1.104f, 1.35f);
        card_38.gameObject.transform.position = new Vector3(0.72f, 1.104f, 1.35f);

        card_41.gameObject.transform.position = new Vector3(-1.38f, 1.104f, 0.724f);
        card_42.gameObject.transform.position = new Vector3(-1.38f, 1.104f, 0.514f);
        card_43.gameObject.transform.position = new Vector3(-1.38f, 1.104f, 0.304f);
        card_44.gameObject.transform.position = new Vector3(-1.38f, 1.104f, 0.094f);
        card_45.gameObject.transform.position = new Vector3(-1.38f, 1.104f, -0.116f);
        card_46.gameObject.transform.position = new Vector3(-1.38f, 1.104f, -0.326f);
        card_47.gameObject.transform.position = new Vector3(-1.38f, 1.104f, -0.536f);
        card_48.gameObject.transform.position = new Vector3(-1.38f, 1.104f, -0.746f);

        // ken selects the table of step values and is fixed at 1 here, so A to H become 0 to 70
        // and groups are dealt in order A to H. The other tables reorder the same eight values;
        // with ken 2, B is 0, so the z 1.35 row would be dealt first.
        int ken = 1;
        print(ken.ToString() + ">>>>>>>>>>>>>>>>");
        if (ken == 1)
        {
            A = 0;
            B = 10;
            C = 20;
            D = 30;
            E = 40;
            F = 50;
            G = 60;
            H = 70;
        }
        if (ken == 2)
        {
            A = 30;
            B = 0;
            C = 10;
            D = 20;
            E = 70;
            F = 40;
            G = 50;
            H = 60;
        }
        if (ken == 3)
        {
            A = 20;
            B = 30;
            C = 0;
            D = 10;
            E = 60;
            F = 70;
            G = 40;
            H = 50;
        }
        if (ken == 4)
        {
            A = 10;
            B = 20;
            C = 30;
            D = 0;
            E = 50;
            F = 60;
            G = 70;
            H = 40;
        }

        // Step at count 0, the first call of a round, shuffles before dealing so every round draws
        // a fresh order; list[4] to list[7] go to card_21 to card_24 at their base positions.
        if (count == A)
        {
            Shuffle();
            PhotonNetwork.Instantiate(list[4].name, card_21.position, card_21.rotation, 0);
            PhotonNetwork.Instantiate(list[5].name, card_22.position, card_22.rotation, 0);
            PhotonNetwork.Instantiate(list[6].name, card_23.position, card_23.rotation, 0);
            PhotonNetwork.Instantiate(list[7].name, card_24.position, card_24.rotation, 0);

            // The nudge from x 1.32 to 1.319 lasts only until the next cardsShow call, which
            // restores the base positions first; this group spawns no backs.
            card_21.gameObject.transform.position = new Vector3(1.319f, 1.104f, 0.75f);
            card_22.gameObject.transform.position = new Vector3(1.319f, 1.104f, 0.54f);
            card_23.gameObject.transform.position = new Vector3(1.319f, 1.104f, 0.33f);
            card_24.gameObject.transform.position = new Vector3(1.319f, 1.104f, 0.12f);
            print("xxxxxxxxx"+card_21.position.x.ToString());
        }
        // Step at count 10 deals list[8] to list[11] to the first half of the z 1.35 row, without
        // backs.
        if (count == B)
        {
            PhotonNetwork.Instantiate(list[8].name, card_31.position, card_31.rotation, 0);
            PhotonNetwork.Instantiate(list[9].name, card_32.position, card_32.rotation, 0);
            PhotonNetwork.Instantiate(list[10].name, card_33.position, card_33.rotation, 0);
            PhotonNetwork.Instantiate(list[11].name, card_34.position, card_34.rotation, 0);

            card_31.gameObject.transform.position = new Vector3(-0.75f, 1.104f, 1.349f);
            card_32.gameObject.transform.position = new Vector3(-0.54f, 1.104f, 1.349f);
            card_33.gameObject.transform.position = new Vector3(-0.33f, 1.104f, 1.349f);
            card_34.gameObject.transform.position = new Vector3(-0.12f, 1.104f, 1.349f);
        }
        // Step at count 20 deals list[12] to list[15] to card_45 to card_48, the second half of
        // the x -1.38 column, leaving the first half for the count 60 step.
        if (count == C)
        {
            PhotonNetwork.Instantiate(list[12].name, card_45.position, card_45.rotation, 0);
            PhotonNetwork.Instantiate(list[13].name, card_46.position, card_46.rotation, 0);
            PhotonNetwork.Instantiate(list[14].name, card_47.position, card_47.rotation, 0);
            PhotonNetwork.Instantiate(list[15].name, card_48.position, card_48.rotation, 0);

            card_45.gameObject.transform.position = new Vector3(-1.379f, 1.104f, -0.116f);
            card_46.gameObject.transform.position = new Vector3(-1.379f, 1.104f, -0.326f);
            card_47.gameObject.transform.position = new Vector3(-1.379f, 1.104f, -0.536f);
            card_48.gameObject.transform.position = new Vector3(-1.379f, 1.104f, -0.746f);
        }
        // Step at count 30 deals list[0] to list[3] to the first half of the z -1.372 row.
        if (count == D)
        {
            tempe = PhotonNetwork.Instantiate(list[0].name, card_1.position, card_1.rotation, 0);
            GameObject second_card = PhotonNetwork.Instantiate(list[1].name, card_2.position, card_2.rotation, 0);
            PhotonNetwork.Instantiate(list[2].name, card_3.position, card_3.rotation, 0);
            PhotonNetwork.Instantiate(list[3].name, card_4.position, card_4.rotation, 0);
            Debug.Log(second_card.name);
            card_1.gameObject.transform.position = new Vector3(0.74f, 1.104f, -1.371f);
            card_2.gameObject.transform.position = new Vector3(0.529f, 1.104f, -1.371f);
            card_3.gameObject.transform.position = new Vector3(0.319f, 1.104f, -1.371f);
            card_4.gameObject.transform.position = new Vector3(0.109f, 1.104f, -1.371f);
            //給每一張卡遊戲物件
            PhotonNetwork.Instantiate("backk", card_1.position, card_1.rotation, 0);
            PhotonNetwork.Instantiate("backk", card_2.position, card_2.rotation, 0);
            PhotonNetwork.Instantiate("backk", card_3.position, card_3.rotation, 0);
            PhotonNetwork.Instantiate("backk", card_4.position, card_4.rotation, 0);
        }
        // Step at count 40 deals list[20] to list[23] to the second half of the x 1.32 column,
        // then covers each with a back at x 1.319 after the nudge.
        if (count == E)
        {

            PhotonNetwork.Instantiate(list[20].name, card_25.position, card_25.rotation, 0);
            PhotonNetwork.Instantiate(list[21].name, card_26.position, card_26.rotation, 0);
            PhotonNetwork.Instantiate(list[22].name, card_27.position, card_27.rotation, 0);
            PhotonNetwork.Instantiate(list[23].name, card_28.position, card_28.rotation, 0);
            //改變生成的牌位置
            card_25.gameObject.transform.position = new Vector3(1.319f, 1.104f, -0.1f);
            card_26.gameObject.transform.position = new Vector3(1.319f, 1.104f, -0.31f);
            card_27.gameObject.transform.position = new Vector3(1.319f, 1.104f, -0.52f);
            card_28.gameObject.transform.position = new Vector3(1.319f, 1.104f, -0.73f);
            //給每一張卡遊戲物件
            PhotonNetwork.Instantiate("backk", card_25.position, card_25.rotation, 0);
            PhotonNetwork.Instantiate("backk", card_26.position, card_26.rotation, 0);
            PhotonNetwork.Instantiate("backk", card_27.position, card_27.rotation, 0);
            PhotonNetwork.Instantiate("backk", card_28.position, card_28.rotation, 0);
        }
        // Step at count 50 fills card_35 to card_38 with list[24] to list[27], with backs at z
        // 1.349 against 1.35 for the faces.
        if (count == F)
        {

            PhotonNetwork.Instantiate(list[24].name, card_35.position, card_35.rotation, 0);
            PhotonNetwork.Instantiate(list[25].name, card_36.position, card_36.rotation, 0);
            PhotonNetwork.Instantiate(list[26].name, card_37.position, card_37.rotation, 0);
            PhotonNetwork.Instantiate(list[27].name, card_38.position, card_38.rotation, 0);

            card_35.gameObject.transform.position = new Vector3(0.09f, 1.104f, 1.349f);
            card_36.gameObject.transform.position = new Vector3(0.30f, 1.104f, 1.349f);
            card_37.gameObject.transform.position = new Vector3(0.51f, 1.104f, 1.349f);
            card_38.gameObject.transform.position = new Vector3(0.72f, 1.104f, 1.349f);

            PhotonNetwork.Instantiate("backk", card_35.position, card_35.rotation, 0);
            PhotonNetwork.Instantiate("backk", card_36.position, card_36.rotation, 0);
            PhotonNetwork.Instantiate("backk", card_37.position, card_37.rotation, 0);
            PhotonNetwork.Instantiate("backk", card_38.position, card_38.rotation, 0);
        }
        // Step at count 60 deals list[28] to list[31] to the first half of the x -1.38 row, with
        // backs.
        if (count == G)
        {

            PhotonNetwork.Instantiate(list[28].name, card_41.position, card_41.rotation, 0);
            PhotonNetwork.Instantiate(list[29].name, card_42.position, card_42.rotation, 0);
            PhotonNetwork.Instantiate(list[30].name, card_43.position, card_43.rotation, 0);
            PhotonNetwork.Instantiate(list[31].name, card_44.position, card_44.rotation, 0);

            card_41.gameObject.transform.position = new Vector3(-1.379f, 1.104f, 0.724f);
            card_42.gameObject.transform.position = new Vector3(-1.379f, 1.104f, 0.514f);
            card_43.gameObject.transform.position = new Vector3(-1.379f, 1.104f, 0.304f);
            card_44.gameObject.transform.position = new Vector3(-1.379f, 1.104f, 0.094f);
            PhotonNetwork.Instantiate("backk", card_41.position, card_41.rotation, 0);
            PhotonNetwork.Instantiate("backk", card_42.position, card_42.rotation, 0);
            PhotonNetwork.Instantiate("backk", card_43.position, card_43.rotation, 0);
            PhotonNetwork.Instantiate("backk", card_44.position, card_44.rotation, 0);
        }
        // Step at count 70, the last of a round, deals list[16] to list[19] to card_5 to card_8
        // with no backs.
        if (count == H)
        {
            PhotonNetwork.Instantiate(list[16].name, card_5.position, card_5.rotation, 0);
            PhotonNetwork.Instantiate(list[17].name, card_6.position, card_6.rotation, 0);
            PhotonNetwork.Instantiate(list[18].name, card_7.position, card_7.rotation, 0);
            PhotonNetwork.Instantiate(list[19].name, card_8.position, card_8.rotation, 0);

            card_5.gameObject.transform.position = new Vector3(-0.101f, 1.104f, -1.371f);
            card_6.gameObject.transform.position = new Vector3(-0.311f, 1.104f, -1.371f);
            card_7.gameObject.transform.position = new Vector3(-0.521f, 1.104f, -1.371f);
            card_8.gameObject.transform.position = new Vector3(-0.731f, 1.104f, -1.371f);
        }
      // A round is eight calls, counts 0 to 70. After the call at count 70, count becomes 80, the
      // deal button is hidden and count goes back to 0, so the following call shuffles again.
      count += 10;
      print(count.ToString()+"??????????.....count");
      if (count >= 80)
      {
            dilever_btn.SetActive(false);
            count = 0;
      }
    }
}
