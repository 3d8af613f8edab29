// Stand-in for ABP's modal manager: a [data-modal] button loads its page into the dialog (with the
// value of the element named by data-modal-value appended), fills EasySelector selects from their list
// URL, posts the form by fetch; a 2xx answer closes the dialog and reloads the list, an error is shown.
document.addEventListener('click', async event => {
    const button = event.target.closest('[data-modal]');
    if (!button) return;
    const valueElement = document.getElementById(button.dataset.modalValue);
    const url = button.dataset.modal + (valueElement ? valueElement.value : '');
    const dialog = document.getElementById('modal');
    dialog.innerHTML = await (await fetch(url)).text();
    for (const select of dialog.querySelectorAll('select[data-list-url]')) {
        for (const item of (await (await fetch(select.dataset.listUrl)).json()).items) {
            select.add(new Option(`${item[select.dataset.text]} (${item[select.dataset.alternativeText]})`, item[select.dataset.key]));
        }
    }
    const form = dialog.querySelector('form');
    if (form) form.onsubmit = async submit => {
        submit.preventDefault();
        const response = await fetch(url, { method: 'POST', body: new FormData(form) });
        if (response.ok) return location.reload();
        const error = document.createElement('pre');
        error.textContent = `${response.status} ${await response.text()}`;
        form.append(error);
    };
    dialog.insertAdjacentHTML('afterbegin', '<button onclick="this.parentNode.close()">&times;</button>');
    dialog.showModal();
});
