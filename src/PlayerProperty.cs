/*
 * The runner's values during a run: the current run speed (GameRoundInfo raises it over the run)
 * and the revives that the worn dress still grants in this run.
 */
public class PlayerProperty
{
    public static VarFloat mMoveSpeed = new VarFloat(0);          // 当前奔跑速度
    public static VarInt mReviveAdd_Dress = new VarInt(0);        // 服装赠送的复活次数
}
