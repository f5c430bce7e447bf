/// <summary>
/// Two plain data holders for three random values, plus a static dizzy state. The first fatal hit
/// sets that state for DIZZY_TIME seconds, shows its effect and plays a sound. OnUpdate counts it
/// down and clears it. Game start and end reset it.
/// </summary>
public class DataRand
{
        public int rand1;
        public int rand2;
        public int rand3;
}

public class DataRand_F
{
        public int rand1;
        public int rand2;
        public float rand3;
}

public class DizzyController
{
			public const float DIZZY_TIME = 3f;
			public static bool m_bDizzy = false;
			public static float m_fDizzyRestTime = DIZZY_TIME;
			public static void OnStartGame()
			{
				ResetDizzyState();
			}
			
			public static void OnEndGame()
			{
				ResetDizzyState();
				
				PlayerController.Instance.RemoveGameEffect( eEffectType.XuanYun_EF );
			}
			
			//Dizzy到Death之前的检测，正确为无效状态
			public static bool Dizzy2Death()
			{
				if (m_bDizzy)
				{
					// A second hit while still dizzy returns true, so it is not absorbed.
					return true;
				}
				
				
				m_bDizzy = true;
				m_fDizzyRestTime = DIZZY_TIME;
				
				PlayerController.Instance.AddGameEffect( eEffectType.XuanYun_EF );
				AudioManager.Instance.PlayGameEffectsMusic(Sound.sound_4_02);
				return false;
			}
			
			public static void OnUpdate(float dDeltaTime)
			{
				if (m_bDizzy)
				{
					// Counts down by frame time; with 0.5-second steps, the state ends on the
					// sixth update (3 - 6 × 0.5 = 0).
					m_fDizzyRestTime -= dDeltaTime;
					if (m_fDizzyRestTime <= 0)
					{
						m_bDizzy = false;
						PlayerController.Instance.RemoveGameEffect( eEffectType.XuanYun_EF );
					}
				}
			}
			
			static void ResetDizzyState()
			{
				m_bDizzy = false;
				m_fDizzyRestTime = DIZZY_TIME;
			}
}
