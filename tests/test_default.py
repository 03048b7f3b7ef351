import re, sqlite3, time, unittest
from http.client import HTTPConnection
from urllib.parse import urlencode
from urllib.request import HTTPCookieProcessor, build_opener

PAGE = 'http://127.0.0.1:8080/Default.aspx'
TAKEN = 'member%d' % time.time_ns()
MEMBER = dict(txtfname='Asha', txtdate='1990-05-01', radiogender='Female', drpcountry='1', drpstate='1', drpcity='2', DropDownList1='Agent')


class Browser:
    def __init__(self):
        self.open = build_opener(HTTPCookieProcessor()).open
        self.page = self.open(PAGE).read().decode()

    def post(self, **fields):
        fields = dict(re.findall(r'name="(__\w+)" id="\w+" value="([^"]*)"', self.page), **fields)
        self.page = self.open(PAGE, urlencode(fields).encode()).read().decode()
        return self.page

    def options(self, name):
        return re.findall(r'>(.*)</option>', re.search(name + '".*?</select>', self.page, re.S).group())

    def at_city(self):
        self.post(__EVENTTARGET='drpcountry', drpcountry='1')
        self.post(__EVENTTARGET='drpstate', drpcountry='1', drpstate='1')
        return self


def register(**fields):
    return Browser().at_city().post(txtuname=TAKEN, **dict(MEMBER, txtreg='Register', **fields))


def stored():
    return sqlite3.connect('src/App_Data/auditionbuilder.db').execute(
        'SELECT first_name, dob, gender, city_name, user_role FROM member WHERE user_name = ?', (TAKEN,)).fetchall()


class RegistrationPage(unittest.TestCase):
    @classmethod
    def setUpClass(cls):
        cls.registered = register()

    def test_open_fills_countries_or_redirects(self):
        self.assertEqual(re.findall('>(.*)</option>', Browser().page),
                         ['Select Country', 'India', 'United States', 'Select State', 'Select City', 'Director', 'Agent'])
        signed_out = HTTPConnection('127.0.0.1', 8080)
        signed_out.request('GET', '/Default.aspx')
        self.assertRegex(signed_out.getresponse().getheader('Location'), '/Visitor/auditionbuilder.aspx$')
        signed_out.close()

    def test_country_fills_states(self):
        browser = Browser()
        browser.post(__EVENTTARGET='drpcountry', drpcountry='2')
        self.assertEqual(browser.options('drpstate'), ['Select State', 'California', 'New York'])

    def test_state_fills_cities(self):
        self.assertEqual(Browser().at_city().options('drpcity'), ['Select City', 'Mumbai', 'Pune'])

    def test_register_stores_member(self):
        self.assertIn("alert('Member Successfully Registered')", self.registered)
        self.assertEqual(stored(), [('Asha', '1990-05-01 00:00:00', 'Female', 'Pune', 'Agent')])

    def test_register_refuses_select_item_and_taken_name(self):
        self.assertIn("alert('Select Correct Country,State or City')", register(drpcity='0'))
        self.assertIn("alert('Username Already Exist')", register())
        self.assertEqual(len(stored()), 1)

    def test_user_name_box_red_when_taken_green_when_free(self):
        for name, color in ((TAKEN, 'Red'), (TAKEN + 'x', 'Green')):
            self.assertRegex(Browser().post(__EVENTTARGET='txtuname', txtuname=name), 'name="txtuname"[^>]*background-color:' + color)

    def test_cancel_empties_text_boxes(self):
        self.assertNotRegex(Browser().at_city().post(txtcan='Cancel', txtuname='x', **MEMBER), 'type="text"[^>]* value=')
