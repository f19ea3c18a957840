// 퀘스트 가이드 라인 켜기 / 끄기는 QuestGuideLineOption 그대로 (OptionManager.m_GuideLine)
global using OnOffType = QuestGuideLineOption;
