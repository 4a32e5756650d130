/*
 * Lazily created single instance holding state shared across scenes: the drag start position, the
 * animation flag, and the chosen cup and topping indexes.
 */
using UnityEngine;

public class GameManager
{
    static GameManager instance;

    private GameManager()
    {
    }

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
                instance = new GameManager();
            return instance;
        }

    }

    public Vector3 old_Pos;
	public bool b_isAnimPlay = false;

    public int top_select = 0;
    public int cup_select = 0;
    public int count = 0;
    public bool b_isRateUs = false;



}
