using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The fight: the battle screen 战斗UI with its gauges, the enemy that FightController
/// dresses, the quiz 答题 with its countdown bar, the notebook 错题本, the loot step
/// 战斗胜利后资源界面, and the death panels 死亡UI and 复活提示.
/// </summary>
public partial class MainScene
{
    GameObject fightPanel, quizPanel, notebook, rewardPanel, deathPanel;
    zhandou fight;
    zhandoudrop reward;
    FightController controller;

    partial void BuildFight()
    {
        fightPanel = Obj("战斗UI", canvas, false);
        fight = fightPanel.AddComponent<zhandou>();
        fightPanel.AddComponent<zhandoutishi>().saveOB = save;
        fight.saveOb = save;
        fight.grid = gridbag;
        fight.SoundOB = sound;
        fight.战斗ui = fightPanel;
        fight.monsterName = Label(fightPanel, "怪物名字");
        fight.monsterHp = Label(fightPanel, "怪物血量");
        fight.playerHp = Label(fightPanel, "我方血量");
        fight.Range = Label(fightPanel, "距离");
        fight.逃跑率txt = Label(fightPanel, "逃跑率");
        fight.科技1 = Obj("科技1", fightPanel).AddComponent<Image>().gameObject;
        fight.科技2 = Obj("科技2", fightPanel).AddComponent<Image>().gameObject;
        // The gauges start empty: Update grows them with Time.deltaTime and acts when one is full.
        fight.我方攻速 = Gauge("我方攻速");
        fight.我方攻速2 = Gauge("我方攻速2");
        fight.敌方攻速 = Gauge("敌方攻速");
        gameManager.战斗UI = fightPanel;
        uiManager.战斗ui = fightPanel;
        sound.GetComponent<SoundManager>().UI_zhandou = fightPanel;

        // Each hit shows a number: a copy of this prefab with its 战斗掉血文字 label.
        GameObject hitText = Prefab("敌方掉血提示");
        Label(hitText, "战斗掉血文字");
        fight.敌方掉血提示 = hitText;

        // The enemy's model: FightController puts a copy under the enemy (the outing's "enemy",
        // which stands in the chosen room) and shows the child of the monster's model index.
        GameObject model = Prefab("敌人模型");
        model.AddComponent<Animator>();
        Obj("模型0", model);
        Obj("Root_jnt", model);
        controller = Obj("FightController").AddComponent<FightController>();
        controller.enemyList = new[] { model };
        fight.FightController = controller.gameObject;

        // The quiz stays active and slides on screen (chuti) and off again (y -1000) once answered.
        quizPanel = Obj("答题", fightPanel);
        quizPanel.transform.localPosition = new Vector3(204, -1000, 0);
        questChoice quiz = quizPanel.AddComponent<questChoice>();
        quiz.zhandou = fightPanel;
        quiz.SaveOB = save;
        quiz.qu = Label(quizPanel, "问题");
        quiz.t1 = Label(quizPanel, "答案1");
        quiz.t2 = Label(quizPanel, "答案2");
        quiz.t3 = Label(quizPanel, "答案3");
        quiz.t4 = Label(quizPanel, "答案4");
        quiz.duihao1 = Obj("对号1", quizPanel, false);
        quiz.duihao2 = Obj("对号2", quizPanel, false);
        quiz.duihao3 = Obj("对号3", quizPanel, false);
        quiz.duihao4 = Obj("对号4", quizPanel, false);
        Obj("时间倒计时透明条", quizPanel);
        fight.questOB = quizPanel;

        // The notebook of wrong answers, with the list of wrong words.
        notebook = Obj("错题本", canvas, false);
        book pages = notebook.AddComponent<book>();
        pages.SaveOB = save;
        pages.无题提示 = Label(notebook, "无题提示", "还没有错题").gameObject;
        pages.tx1 = Label(notebook, "tx1");
        pages.tx2 = Label(notebook, "tx2");
        wrongwords words = notebook.AddComponent<wrongwords>();
        words.SaveOB = save;
        words.wrongwordstxt = Label(notebook, "错题列表");
        quiz.BookOb = notebook;
        // The shelter's screen has the button that opens the notebook (book.openUI).
        Button("错题本按钮", home, pages.openUI);

        // A won fight opens the loot step, which hands the monster's drops to the region's loot store.
        rewardPanel = Obj("战斗胜利后资源界面", canvas, false);
        reward = rewardPanel.AddComponent<zhandoudrop>();
        reward.saveob = save;
        reward.gridbag = gridbag;
        reward.背包 = bagPanel;
        reward.战斗界面 = fightPanel;
        reward.战斗后资源UI = rewardPanel;
        fight.奖励ui = rewardPanel;
        gameManager.战斗胜利后资源界面 = rewardPanel;
        sound.GetComponent<SoundManager>().UI_战斗胜利后资源界面 = rewardPanel;

        // The death panel waits off screen; die.Update moves it to (0, 0) when life is gone.
        deathPanel = Obj("死亡UI", canvas);
        deathPanel.transform.localPosition = new Vector3(0, 2000, 0);
        die death = deathPanel.AddComponent<die>();
        death.destx = Label(deathPanel, "可复活次数");
        death.超越玩家描述 = Label(deathPanel, "超越玩家描述");
        siwang summary = deathPanel.AddComponent<siwang>();
        summary.存活天数 = Label(deathPanel, "存活天数");
        summary.死因 = Label(deathPanel, "死因");
        summary.吃过食物和消灭怪物数 = Label(deathPanel, "吃过食物和消灭怪物数");
        summary.死亡界面 = deathPanel;
        summary.grid = gridbag;
        // Btn2OnClick opens the paid revive (200 diamonds); 没钱离开 goes back to the death panel.
        GameObject paidRevive = Obj("复活提示", canvas, false);
        Label(paidRevive, "说明", "花费200钻石复活");
        siwang buyRevive = paidRevive.AddComponent<siwang>();
        buyRevive.死亡界面 = deathPanel;
        buyRevive.死亡界面后的提示复活界面 = paidRevive;
        buyRevive.grid = gridbag;
        summary.死亡界面后的提示复活界面 = paidRevive;
        gameManager.死亡UI = deathPanel;
    }

    GameObject Gauge(string name)
    {
        GameObject gauge = Obj(name, fightPanel);
        gauge.transform.localScale = new Vector3(0.01f, 1, 1);
        return gauge;
    }

    partial void LinkFight()
    {
        // The enemy in the region's room: zhandou shows it and names it "enemy" again.
        GameObject enemy = Named("enemy");
        enemy.AddComponent<EnemyActionScript>();
        grids.Add(enemy);
        controller.enemyRoot = enemy.transform;
        fight.EnemyOB = enemy;
        // Back to the region view after an escape or a won fight, or to the task after a task's fight.
        fight.冒险ui = Named("冒险界面");
        reward.小地图UI = Named("冒险界面");
        reward.任务UI = Named("小地图任务ui");
        reward.dropPannel = Named("通用掉落模板");
        fight.摄像机 = Named("Main Camera");
        notebook.GetComponent<book>().主界面的建筑 = home;
    }
}
